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
			
			float test4 = Menu.gameObject.transform.position.x - (WorldPosistouch2.x + PosisiAwal);
			
			if(!(test4 <= 0))
			{
				print ("kanan="+Menu.transform.position.x);
				if(!(Menu.transform.position.x <= -39))
				{
					float test1 = WorldPosistouch2.x + PosisiAwal;
					Vector3 test2 = Menu.gameObject.transform.position;
					test2.x = test1	;
					Menu.gameObject.transform.position = test2;	
				}
				else if (!(Menu.transform.position.x >= -39))
				{
					int test5 =-39;
					Vector3 test6 = Menu.gameObject.transform.position;
					test6.x = test5;
					Menu.gameObject.transform.position = test6;
				}
				
			}
			else if(!(test4 >= 0))
			{
				print("kiri" + Menu.transform.position.x);
				
				if(!(Menu.transform.position.x >= 6))
				{
					float test7 = WorldPosistouch2.x + PosisiAwal;
					Vector3 test8 = Menu.gameObject.transform.position;
					test8.x = test7	;
					Menu.gameObject.transform.position = test8;	
				}
				else if (!(Menu.transform.position.x <= 6))
				{
					int test9 = 6;
					Vector3 test10 = Menu.gameObject.transform.position;
					test10.x = test9;
					Menu.gameObject.transform.position = test10;
				}
				
				
			}
			else
			{
				float test11 = WorldPosistouch2.x + PosisiAwal;
					Vector3 test12 = Menu.gameObject.transform.position;
					test12.x = test11;
					Menu.gameObject.transform.position = test12;	
				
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
