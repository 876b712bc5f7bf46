/*
 * Sets up saved PlayerPrefs data on the first launch, or else raises a launch counter, then loads
 * MenuUtamaInteraktif after a two-second coroutine wait.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MenuAwalFix : MonoBehaviour {


public void Start () 
{
	int indikator = PlayerPrefs.GetInt("Sebuah_Awal");
		// GetInt returns 0 for a missing key, so only a run with no saved Sebuah_Awal sets the
		// defaults.
		if(indikator == 0)
		{
			PlayerPrefs.SetInt("Sebuah_Awal",1);
			PlayerPrefs.SetInt("Sound",1);
			PlayerPrefs.SetInt("CurentLevel",1);
			for(int hj = 1 ; hj < 76 ; hj++)
				{
							string a = "Level_"+hj+"_x";
							string b = "Level_"+hj+"_y";
							string c = "Level_"+hj+"_z";
							
							PlayerPrefs.SetInt(a,0);
							PlayerPrefs.SetInt(b,99);
							PlayerPrefs.SetInt(c,99);
				}
				// This overrides the loop's 0, so level 1 is the only level with x set to 1.
				PlayerPrefs.SetInt("Level_1_x",1);
			
			
		}
		else
		PlayerPrefs.SetInt("Sebuah_Awal",indikator + 1);
		
		print(PlayerPrefs.GetInt("Sebuah_Awal"));

	StartCoroutine(TunguLoading("MenuUtamaInteraktif"));
}

public void Update () 
{
}


public IEnumerator TunguLoading ( string isi )
	{
		
		yield return new WaitForSeconds (2);
		Application.LoadLevel(isi);	
	}
}
