/*
 * A single square button, one sixth of the screen width, placed at two fifths of the screen
 * height, loads the MenuLevel1 scene at once.
 */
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
		int posisix = (Screen.width/2 - (LebarTombol/2));
		int posisiy = (Screen.height/5)*2;

		if (GUI.Button (new Rect(posisix,posisiy,LebarTombol,LebarTombol),"",customGuiStyle))
		{
			Application.LoadLevel("MenuLevel1");
		}
	}
	
	
}
