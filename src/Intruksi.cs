/*
 * Lets the player drag the Menu object horizontally with the mouse, and shows a button that loads
 * the MenuUtamaInteraktif scene. While the button is held, Update keeps Menu at the same offset
 * from the pointer that it had at the press, with x stopped at -39 and 6. Pressing the GUI button
 * sets Loading_a, which then draws a full-screen box on every OnGUI call. It also starts
 * TunguLoading, which pauses audio and loads the scene after one second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Intruksi : MonoBehaviour {
public GameObject Menu;
public GUIStyle customGuiStyle1;
public bool drag;
public float PosisiAwal;
public bool Loading_a;
public GUIStyle customGuiStyle99;

public void Start () 
{
	drag = false;
}

public void Update () 
{

	if(Input.GetMouseButtonDown(0))
	{
		drag = false;
		PosisiAwal = 0;
		Vector3 Posisitouch = Input.mousePosition;
			Posisitouch.z = 10;
			Vector3 WorldPosistouch = Camera.main.ScreenToWorldPoint(Posisitouch);
			// The offset between the menu's x and the pointer's world x, so the part of the menu
			// under the pointer stays under it while dragging.
			PosisiAwal = -WorldPosistouch.x + Menu.gameObject.transform.position.x;
			drag = true;
	}
	
	if(Input.GetMouseButtonUp(0))
		{
			drag = false;
		}
	
	
			if(drag)
			{
				
			Vector3 Posisitouch2 = new Vector3(Input.mousePosition.x , Input.mousePosition.y , 10);
			Vector3 WorldPosistouch2 = Camera.main.ScreenToWorldPoint(Posisitouch2);
			
			// Positive when the drag target lies left of the menu's current x. In that case the
			// menu follows only while its x is above -39, and otherwise it is set to -39.
			float selisih = Menu.gameObject.transform.position.x - (WorldPosistouch2.x + PosisiAwal);
			
			if(!(selisih <= 0))
			{
				print ("kanan="+Menu.transform.position.x);
				if(!(Menu.transform.position.x <= -39))
				{
					Vector3 posisi = Menu.gameObject.transform.position;
					posisi.x = WorldPosistouch2.x + PosisiAwal;
					Menu.gameObject.transform.position = posisi;
				}
				else if (!(Menu.transform.position.x >= -39))
				{
					Vector3 posisi = Menu.gameObject.transform.position;
					posisi.x = -39;
					Menu.gameObject.transform.position = posisi;
				}
				
			}
			else if(!(selisih >= 0))
			{
				print("kiri" + Menu.transform.position.x);
				
				// When moving right, the menu follows only while its x is below 6, and otherwise
				// it is set to 6.
				if(!(Menu.transform.position.x >= 6))
				{
					Vector3 posisi = Menu.gameObject.transform.position;
					posisi.x = WorldPosistouch2.x + PosisiAwal;
					Menu.gameObject.transform.position = posisi;
				}
				else if (!(Menu.transform.position.x <= 6))
				{
					Vector3 posisi = Menu.gameObject.transform.position;
					posisi.x = 6;
					Menu.gameObject.transform.position = posisi;
				}
				
				
			}
			else
			{
				Vector3 posisi = Menu.gameObject.transform.position;
				posisi.x = WorldPosistouch2.x + PosisiAwal;
				Menu.gameObject.transform.position = posisi;
				
			}
		}
	
}


public IEnumerator TunguLoading ( string isi )
	{
		AudioListener.pause = true;
		yield return new WaitForSeconds (1);
	
		Application.LoadLevel(isi);	
	}

public void OnGUI()
{
	
	// The button is a square one sixth of the screen height, centred horizontally in the bottom
	// sixth. At 600 px high it is 100 px wide, with its top at y 500.
	int t0 = Screen.height/6;
    int m_Height2 = t0*5;
    int m_Width = t0;
    int m_PosLeft = Screen.width/2 - (t0/2);
    
    if ( GUI.Button ( new Rect ( m_PosLeft , m_Height2 , m_Width , t0 )  , ""  , customGuiStyle1 ))
        {
			Loading_a = true;
			StartCoroutine(TunguLoading("MenuUtamaInteraktif"));
        }
    
    if(Loading_a)
	{
	    	GUI.Box (new Rect(0, 0, Screen.width, Screen.height),"" , customGuiStyle99);
	    	return;	
	}
}
}
