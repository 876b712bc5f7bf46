using UnityEngine;

[System.Serializable]
public class MenuUtama : MonoBehaviour 
{
	public GUIStyle customGuiStyle ;
	
	public void Start () 
	{
	}
	
	public void Update () 
	{
	}
	
	public void OnGUI ()
	{
		int LebarTombol = (Screen.width/6);
		int posisix21 = (Screen.width/2 - (LebarTombol/2));
		int posisiy1 = LebarTombol;
		int posisix1 = (Screen.height/5)*2;
		
		if (GUI.Button (new Rect(posisix21,posisix1,LebarTombol,posisiy1),"",customGuiStyle))
		{
			Application.LoadLevel("MenuLevel1");
		}
	}
	
	
}
