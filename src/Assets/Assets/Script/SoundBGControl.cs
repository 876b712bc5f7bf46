/*
 * Follows the main camera's x and y each frame at a fixed depth of -5, and at Start pauses or
 * resumes all audio to match the stored Sound setting: 1 resumes it, 0 pauses it.
 */
using UnityEngine;

[System.Serializable]
public class SoundBGControl : MonoBehaviour 
{
	
	public void Start () 
	{
		gameObject.transform.position = new Vector3 (Camera.main.transform.position.x , Camera.main.transform.position.y , -5);
		
		int sound = PlayerPrefs.GetInt("Sound") ;
		
		if(sound==1)AudioListener.pause = false;
		if(sound==0)AudioListener.pause = true;
		
	}
	
	public void Update () 
	{
		gameObject.transform.position = new Vector3 (Camera.main.transform.position.x , Camera.main.transform.position.y , -5);
	}
	

}
