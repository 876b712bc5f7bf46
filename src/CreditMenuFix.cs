/*
 * Covers the whole screen with one unlabeled button drawn with customGuiStyle99, so a click
 * anywhere loads the MenuUtamaInteraktif scene.
 */
using UnityEngine;

[System.Serializable]
public class CreditMenuFix : MonoBehaviour {
public GUIStyle customGuiStyle99;

public void Start () 
{
}

public void Update () 
{
}

public void OnGUI()
{
	if ( GUI.Button ( new Rect ( 0 , 0 , Screen.width , Screen.height )  , ""  , customGuiStyle99 ))
        {
      		Application.LoadLevel("MenuUtamaInteraktif");
        }
}
}
