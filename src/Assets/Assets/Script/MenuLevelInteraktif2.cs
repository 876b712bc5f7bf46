/*
 * Shows a scrollable column of 75 level buttons and starts the chosen level. Start reads each
 * level's three stored values from PlayerPrefs, creates a locked or unlocked button prefab under
 * this object, sets its digit sprites through CariSprite, and scrolls to the current level. Update
 * turns a press and release into either a drag of the whole column or a tap on a button, using
 * CekTombol for hit tests. FixedUpdate measures drag speed and, after release, keeps the column
 * coasting with friction between y 32 and 397. OnGUI draws a back button and, once loading starts,
 * a full-screen overlay.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class MenuLevelInteraktif2 : MonoBehaviour 
{
	/// <summary>
	/// Prefab used for levels whose stored x value is 1; it must have children named Angka_1_1,
	/// Angka_2_1, Angka_2_2 and Angka_3_1 to Angka_3_4 with SpriteRenderers, or the lookups in
	/// Start fail.
	/// </summary>
	public GameObject TombolUnLock;
	public GameObject TombolLock;
	public Sprite Num_0;
	public Sprite Num_1;
	public Sprite Num_2;
	public Sprite Num_3;
	public Sprite Num_4;
	public Sprite Num_5;
	public Sprite Num_6;
	public Sprite Num_7;
	public Sprite Num_8;
	public Sprite Num_9;
	public Sprite Num_10;
	public Sprite Num_11;
	
	public bool drag;
	public float PosisiAwal;
	/// <summary>
	/// Level number (1-based) under the pointer when the button went down; 999 means the press did
	/// not start on a button.
	/// </summary>
	public int KenaSebelum;
	public ArrayList TobolArray;
	/// <summary>
	/// One entry per level: x is the unlock flag (1 or 0), y and z are two-digit values shown on
	/// the button, with 99 in both meaning no value.
	/// </summary>
	public Vector3[] ArrayUtama = new Vector3[75];
	public GUIStyle customGuiStyle1 ;
	
	public bool Loading_a;
	public GUIStyle customGuiStyle99 ;
	
	/// <summary>
	/// Pauses all audio, waits one second so the overlay can show, then loads the scene by name.
	/// </summary>
	public IEnumerator TunguLoading(string isi)
	{
		AudioListener.pause = true;
		yield return new WaitForSeconds(1);
		Application.LoadLevel(isi);
	}
	
	
	/// <summary>
	/// Same as TunguLoading but also raises the overlay flag and loads by build index, so level n
	/// must be scene n in the build list.
	/// </summary>
	public IEnumerator TunguLoading2(int isi)
	{
		AudioListener.pause = true;
		Loading_a=true;
		yield return new WaitForSeconds(1);
		Application.LoadLevel(isi);
	}
	
	
	public float KecepatanDrag;
	public float posisikemarinX;
	public float[] KecepatanDragArray = new float[10];
	public float kecepatanawal;
	
	
	public void OnGUI ()
	{
		// Square back button, one sixth of the screen height, centred horizontally in the bottom
		// sixth of the screen.
		int LebarTombol = (Screen.height/6);
		int posisiy = LebarTombol*5;
		int posisix = (Screen.width/2 - (LebarTombol/2));
		
		if (GUI.Button (new Rect(posisix,posisiy,LebarTombol,LebarTombol),"",customGuiStyle1))
		{
			Loading_a=true;
			StartCoroutine(TunguLoading("MenuUtamaInteraktif"));
		}
		
		if (Loading_a)		
			GUI.Box(new Rect(0,0,Screen.width,Screen.height),"",customGuiStyle99);			
		
		
	}
	
	
	public void Start () 
	{
		drag=false;
		PosisiAwal=0;
		KenaSebelum=999;
		TobolArray= new ArrayList();
		ArrayUtama = new Vector3[75];
		KecepatanDrag=0;
		posisikemarinX=0;
		KecepatanDragArray = new float[10];
		// PlayerPrefs returns 0 when the key is missing, which later places level 1 five units
		// below the start instead of at it.
		int CurrentLevel1 = PlayerPrefs.GetInt("CurentLevel");
		
		for(int i=0;i<75;i++)
		{
			string Key1 = "Level_"+(i+1) + "_x";
			string Key2 = "Level_"+(i+1) + "_y";
			string Key3 = "Level_"+(i+1) + "_z";
			
			ArrayUtama[i].x = PlayerPrefs.GetInt(Key1);
			ArrayUtama[i].y = PlayerPrefs.GetInt(Key2);
			ArrayUtama[i].z = PlayerPrefs.GetInt(Key3);
			
		}
		
		//isi awal
		
		for(int i=0;i<75;i++)
		{
			// Buttons hang downwards from the column's position, five world units apart, so button
			// i sits at y minus 5*i.
			Vector3 posisi = gameObject.transform.position + new Vector3(0 , -i*5  , 0);
			GameObject Tombol1 = null;
			if(ArrayUtama[i].x == 1)
			{
				Tombol1 = Instantiate(TombolUnLock, posisi, Quaternion.identity) as GameObject;
				
				Transform bsrt = Tombol1.transform.Find("Angka_1_1");
				GameObject bsgo = bsrt.transform.gameObject;
				
				Transform bsrt2 = Tombol1.transform.Find("Angka_2_1");
				GameObject bsgo2 = bsrt2.transform.gameObject;
				
				Transform bsrt3 = Tombol1.transform.Find("Angka_2_2");
				GameObject bsgo3 = bsrt3.transform.gameObject;
				
				// One-digit numbers use Angka_1_1 and put Num_11 in the two-digit slots; for
				// example b = 47 instead puts Num_11 in Angka_1_1, 4 in Angka_2_1 and 7 in
				// Angka_2_2.
				int b=i+1;
				if(b<10)
				{
					((SpriteRenderer)bsgo.gameObject.renderer).sprite = CariSprite(b);
					((SpriteRenderer)bsgo2.gameObject.renderer).sprite = Num_11;
					((SpriteRenderer)bsgo3.gameObject.renderer).sprite = Num_11;
				}
				else if(b>=10)
				{
					((SpriteRenderer)bsgo.gameObject.renderer).sprite = Num_11;
					((SpriteRenderer)bsgo2.gameObject.renderer).sprite = CariSprite((int)(b/10));
					((SpriteRenderer)bsgo3.gameObject.renderer).sprite = CariSprite((int)(b%10));
				}
				
				// Both values shown as two digits, e.g. y = 12 and z = 5 give 1, 2, 0, 5; the
				// float values are truncated by the int casts. If only one of them is 99, neither
				// branch runs and the four slots keep the prefab's sprites.
				if(ArrayUtama[i].y != 99 && ArrayUtama[i].z != 99)
				{
					Transform csrt = Tombol1.transform.Find("Angka_3_1");
					GameObject cgo = csrt.transform.gameObject;
					((SpriteRenderer)cgo.gameObject.renderer).sprite = CariSprite((int)(ArrayUtama[i].y/10));
					
					Transform csrt2 = Tombol1.transform.Find("Angka_3_2");
					GameObject cgo2 = csrt2.transform.gameObject;
					((SpriteRenderer)cgo2.gameObject.renderer).sprite = CariSprite((int)(ArrayUtama[i].y%10));
					
					
					Transform csrt3 = Tombol1.transform.Find("Angka_3_3");
					GameObject cgo3 = csrt3.transform.gameObject;
					((SpriteRenderer)cgo3.gameObject.renderer).sprite = CariSprite((int)(ArrayUtama[i].z/10));
					
					Transform csrt4 = Tombol1.transform.Find("Angka_3_4");
					GameObject cgo4 = csrt4.transform.gameObject;
					((SpriteRenderer)cgo4.gameObject.renderer).sprite = CariSprite((int)(ArrayUtama[i].z%10));
					
				}
				else if(ArrayUtama[i].y == 99 && ArrayUtama[i].z == 99)
				{
					Transform csrt = Tombol1.transform.Find("Angka_3_1");
					GameObject cgo = csrt.transform.gameObject;
					((SpriteRenderer)cgo.gameObject.renderer).sprite = Num_10;
					
					Transform csrt2 = Tombol1.transform.Find("Angka_3_2");
					GameObject cgo2 = csrt2.transform.gameObject;
					((SpriteRenderer)cgo2.gameObject.renderer).sprite = Num_10;
					
					
					Transform csrt3 = Tombol1.transform.Find("Angka_3_3");
					GameObject cgo3 = csrt3.transform.gameObject;
					((SpriteRenderer)cgo3.gameObject.renderer).sprite = Num_10;
					
					Transform csrt4 = Tombol1.transform.Find("Angka_3_4");
					GameObject cgo4 = csrt4.transform.gameObject;
					((SpriteRenderer)cgo4.gameObject.renderer).sprite = Num_10;
				}
			}
			else if(ArrayUtama[i].x == 0)
				Tombol1 = Instantiate(TombolLock, posisi, Quaternion.identity) as GameObject;

        	// Parenting makes the buttons move with this object, so scrolling only has to move the
        	// column itself.
        	Tombol1.transform.parent = gameObject.transform;                             

        	// The list order matches level order, which CekTombol relies on to return i + 1.
        	TobolArray.Add(Tombol1.gameObject);
		}
		
		
		
		// Lifts the column so the current level ends up half a unit above the column's first
		// position; for example level 3 lifts it by 10.5, moving button 3 from -10 to +0.5.
		gameObject.transform.position = gameObject.transform.position + new Vector3(0,((CurrentLevel1-1)*5)+0.5f ,0);
	}
	
	
	public void FixedUpdate () 
	{
		if(drag==true)
		{
			// Speed is the per-step change since the previous FixedUpdate, signed so that coasting
			// with y minus speed continues in the drag direction; it is capped at 0.4 units per
			// step.
			KecepatanDrag= posisikemarinX-gameObject.transform.position.y;
			
			if(KecepatanDrag>0.4f)KecepatanDrag=0.4f;
			if(KecepatanDrag<-0.4f)KecepatanDrag=-0.4f;
			
			// The sign of the last drag speed picks which coasting branch runs after release.
			kecepatanawal=KecepatanDrag;
		}
		else
		{
			
			
			// Friction removes 0.005 per step; a release at 0.4 coasts for about 78 steps before
			// the speed falls under 0.01 and is zeroed.
			if(kecepatanawal>0.01f)
			{
				if(KecepatanDrag>0.01f)
				{
					float kmk = transform.position.y-KecepatanDrag;
					transform.position = new Vector3(transform.position.x,kmk,transform.position.z);	
				
					KecepatanDrag-=0.005f;
				}
				else
					KecepatanDrag=0;
			}
			
			if(kecepatanawal<-0.01f)
			{
			if(KecepatanDrag<-0.01f)
				{
					float kmk = transform.position.y-KecepatanDrag;
					transform.position = new Vector3(transform.position.x,kmk,transform.position.z);	
					KecepatanDrag+=0.005f;
				}
				else
					KecepatanDrag=0;
			
			}
			
			
			// The bounds are only enforced while coasting; reaching 32 or 397 stops the motion at
			// that limit.
			if(KecepatanDrag>0.01f||KecepatanDrag<-0.01f)
			{
				if(transform.position.y<32)
				{
					KecepatanDrag=0;
					int kmk = 32;
					transform.position = new Vector3(transform.position.x,kmk,transform.position.z);
				}
				
				if(transform.position.y>397)
				{
					KecepatanDrag=0;
					int kmk = 397;
					transform.position = new Vector3(transform.position.x,kmk,transform.position.z);
				}
			
				print("kecepatan="+KecepatanDrag);
			}
		}
		
		
		// Stored every step, including after release, so the next drag measures speed from the
		// latest position.
		posisikemarinX= gameObject.transform.position.y;
		
	}
	
	
	/// <summary>
	/// Maps 0 to 9 to the digit sprites Num_0 to Num_9 and returns null for any other value; Num_10
	/// and Num_11 are only assigned directly in Start.
	/// </summary>
	public Sprite CariSprite(int inte)
	{
		Sprite Gambarr=null;
		if(inte==0)Gambarr=Num_0;
		else if(inte==1)Gambarr=Num_1;
		else if(inte==2)Gambarr=Num_2;
		else if(inte==3)Gambarr=Num_3;
		else if(inte==4)Gambarr=Num_4;
		else if(inte==5)Gambarr=Num_5;
		else if(inte==6)Gambarr=Num_6;
		else if(inte==7)Gambarr=Num_7;
		else if(inte==8)Gambarr=Num_8;
		else if(inte==9)Gambarr=Num_9;
		
		return Gambarr;
	}
	
	
	
	public void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			// Each new press clears the drag and tap state from the previous gesture.
			drag=false;
			PosisiAwal=0;
			KenaSebelum=999;
			
			KecepatanDrag=0;
			posisikemarinX=gameObject.transform.position.y;
			KecepatanDragArray = new float[10];
			
			if(CekTombol()==999)
			{
				print("tidak kena");
				
				Vector3 MousePosisi = Input.mousePosition ;
				MousePosisi.z = 10 ;            
        		Vector3 worldMousePos1 = Camera.main.ScreenToWorldPoint (MousePosisi);
				// Offset between the column and the pointer, so during the drag the column keeps
				// the same distance from the finger instead of jumping to it.
				PosisiAwal=(-worldMousePos1.y)+gameObject.transform.position.y;
				drag=true;
			}
			else
			{
				print("kena");
				KenaSebelum=CekTombol();
			}
		}
		
		if(Input.GetMouseButtonUp(0))
		{
			// A tap only counts when the press and the release land on the same button.
			if(KenaSebelum!=999)
			{
				if(KenaSebelum==CekTombol())
				{
					print("main,main Level="+KenaSebelum);
					string Key1 = "Level_"+(KenaSebelum) +"_x";
					// Rechecks the unlock flag from PlayerPrefs rather than from ArrayUtama, then
					// starts the level with that number as its build index.
					if(PlayerPrefs.GetInt(Key1)==1)
					{
					
						print("main,main Level="+KenaSebelum);
						StartCoroutine(TunguLoading2(KenaSebelum));
					}
					else if(PlayerPrefs.GetInt(Key1)==0)
					{
						print("tidak main,main Level="+KenaSebelum);
					}
				
				}
				
			}
			
			drag=false;
			
			print("Kecepatan="+KecepatanDrag);
		}
		
		if(drag==true)
		{
			Vector3 MousePosisi = Input.mousePosition ;
			MousePosisi.z = 10 ;            
        	Vector3 worldMousePos1 = Camera.main.ScreenToWorldPoint (MousePosisi);
			
			// A positive difference means the pointer asks the column to move down, which is only
			// followed while y is above 32; a negative one moves it up only while y is below 397.
			float selisih=gameObject.transform.position.y-(worldMousePos1.y+PosisiAwal);
			print(selisih);
			if(selisih>0)
			{			
				print("kanan="+transform.position.y);			
				if(transform.position.y>32)
				{
					float kmk = worldMousePos1.y+PosisiAwal;
					gameObject.transform.position = new Vector3(gameObject.transform.position.x,kmk,gameObject.transform.position.z);
				}
				else if(transform.position.y<32)
				{
					int kmk = 32;
					gameObject.transform.position = new Vector3(gameObject.transform.position.x,kmk,gameObject.transform.position.z);
				}
				
			}
			else if(selisih<0)
			{
				print("kiri"+transform.position.y);
				if(transform.position.y<397)
				{
					float kmk = worldMousePos1.y+PosisiAwal;
					gameObject.transform.position = new Vector3(gameObject.transform.position.x,kmk,gameObject.transform.position.z);
				}
				else if(transform.position.y>397)
				{
					int kmk = 397;
					gameObject.transform.position = new Vector3(gameObject.transform.position.x,kmk,gameObject.transform.position.z);
				}
				
			}
			else
			{
				float kmk = worldMousePos1.y+PosisiAwal;
				gameObject.transform.position = new Vector3(gameObject.transform.position.x,kmk,gameObject.transform.position.z);
			
			}
		}

	}
	
	
	/// <summary>
	/// Returns the 1-based level number whose 3 by 4 unit box contains the pointer, or 999 if none
	/// does. It needs Start to have filled TobolArray with all 75 buttons. Buttons are 5 units
	/// apart vertically, so the 4-unit boxes do not overlap; if several matched, the last one would
	/// win.
	/// </summary>
	public int CekTombol()
	{	
		int hasil = 999;
		Vector3 worldMousePos1 = Vector3.zero ;
		Vector3 MousePosisi = Input.mousePosition ;
		// Screen points are converted at depth 10 in front of the main camera.
		MousePosisi.z = 10 ;            
        worldMousePos1 = Camera.main.ScreenToWorldPoint (MousePosisi);
		for(int i=0;i<75;i++)
		{
			GameObject p = TobolArray[i] as GameObject ;	
		
			if(worldMousePos1.x<p.transform.position.x+1.5f)
			if(worldMousePos1.x>p.transform.position.x-1.5f)
			if(worldMousePos1.y<p.transform.position.y+2)
			if(worldMousePos1.y>p.transform.position.y-2)
				hasil = 	i+1;
		}
		print(worldMousePos1+":"+hasil);
		return hasil;
	}

}
