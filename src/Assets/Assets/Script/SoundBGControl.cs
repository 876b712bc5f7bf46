using UnityEngine;

[System.Serializable]
public class SoundBGControl : MonoBehaviour 
{
	
	public void Start () 
	{
		gameObject.transform.position = new Vector3 (Camera.main.transform.position.x , Camera.main.transform.position.y , -5);
		
		int kias1 = PlayerPrefs.GetInt("Sound") ;
		
		if(kias1==1)AudioListener.pause = false;
		if(kias1==0)AudioListener.pause = true;
		
	}
	
	public void Update () 
	{
		gameObject.transform.position = new Vector3 (Camera.main.transform.position.x , Camera.main.transform.position.y , -5);
	}
	

}
