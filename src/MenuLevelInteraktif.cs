/*
 * Builds a horizontally scrolling level-select strip of 75 buttons from saved PlayerPrefs data,
 * and lets the player drag it, fling it, or tap a button to load a level. Start reads three stored
 * integers per level, spawns a locked or unlocked prefab as a child of this object, and sets its
 * digit sprites through CariSprite. It records each button in TobolArray, which CekTombol later
 * scans by index. Update handles press and release; FixedUpdate moves the whole strip while
 * dragging and coasts it afterwards, keeping its x between -383 and -99.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MenuLevelInteraktif : MonoBehaviour
{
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
	/// <summary>
	/// Counts FixedUpdate steps since the current press; on release, a value under 20 is one
	/// condition for treating the press as a tap.
	/// </summary>
	public int lamadrag = 0;
	/// <summary>
	/// World x of the pointer at press time, compared with the release x to measure how far the
	/// pointer travelled.
	/// </summary>
	public float AwalMouse = 0;
	public bool drag = false;
	/// <summary>
	/// Strip x minus pointer world x at press, so pointer x plus this offset gives the strip x that
	/// keeps the grabbed point under the pointer.
	/// </summary>
	public float PosisiAwal = 0;
	/// <summary>
	/// 1-based level number of the button under the press, or 999 when the press hit no button.
	/// </summary>
	public int KenaSebelum;

	public ArrayList TobolArray;
	/// <summary>
	/// Per level, x is 1 for unlocked and 0 for locked, and y and z are two-digit values shown on
	/// unlocked buttons; y and z both 99 selects the Num_10 sprites instead.
	/// </summary>
	public Vector3[] ArrayUtama = new Vector3[75];
	public GUIStyle customGuiStyle1;
	public GUIStyle customGuiStyle99;
	public bool Loading_a = false;

	
	/// <summary>
	/// Pauses all audio, then waits one second before loading so the cover box drawn in OnGUI is
	/// visible.
	/// </summary>
	public IEnumerator TunguLoading (string isi)
	{
		AudioListener.pause = true;
		yield return new WaitForSeconds ((float)1);
		Application.LoadLevel (isi);
	}
	
	/// <summary>
	/// Loads by build index; the index is the 1-based level number from CekTombol, so level n loads
	/// scene index n.
	/// </summary>
	public IEnumerator TunguLoading2 (int isi)
	{
		AudioListener.pause = true;
		Loading_a = true;
		yield return new WaitForSeconds ((float)1);
		Application.LoadLevel (isi);
	}

	
	public void OnGUI ()
	{
		
		// All sizes scale from a sixth of screen height; for example, 720 px gives 120, so the
		// square button sits at y 600 in the bottom sixth, at x = width/2 - 60.
		int Lebartombol = (int)Screen.height / 6;
		int y = Lebartombol * 5;
		int UkuranTombol = (int)Lebartombol;
		int x = (int)(Screen.width) / 2 - (Lebartombol / 2);
		
		
		
		GUI.skin.horizontalScrollbar = customGuiStyle1001;  
		GUI.skin.horizontalScrollbarThumb = customGuiStyle1002;


		float tesa;
		tesa = gameObject.transform.position.x;
		// The bar only displays the strip's x and discards the returned value; its range runs from
		// -79 at the left to -383 at the right, so the thumb moves right as higher levels scroll
		// into view.
		GUI.HorizontalScrollbar (new Rect (((int)Lebartombol / 4), ((int)Lebartombol / 4), Screen.width - (Lebartombol / 2), ((int)Lebartombol / 3)), tesa, 20, -79, -383);
		
		
		if (GUI.Button (new Rect (x, y, UkuranTombol, Lebartombol), string.Empty, customGuiStyle1)) {
			Loading_a = true;
			StartCoroutine (TunguLoading ("MenuUtamaInteraktif"));
		} //end of Main menu
		
		
		// Drawn after the button so the box covers it while the loading coroutine waits.
		if (Loading_a == true) {
			GUI.Box (new Rect (0, 0, Screen.width, Screen.height), string.Empty, customGuiStyle99);
		}
		
	}
	
	
	public void Start ()
	{
		AwalMouse = 0;
		lamadrag = 0;
		drag = false;
		PosisiAwal = 0;
		KenaSebelum = 999;
		
		TobolArray = new ArrayList ();
		
		ArrayUtama = new Vector3[75];
		KecepatanDrag = 0;
		posisikemarinX = 0;
		KecepatanDragArray = new float[10];
		// Used after the loop to choose the starting scroll offset.
		var Current_Level = PlayerPrefs.GetInt ("CurentLevel");
		
		
		// Keys are 1-based, so index 0 reads Level_1_x, Level_1_y and Level_1_z; PlayerPrefs
		// returns 0 for a missing key, which makes that level locked.
		for (int i = 0; i < 75; i++) {
			var a = "Level_" + (i + 1) + "_x";
			var b = "Level_" + (i + 1) + "_y";
			var c = "Level_" + (i + 1) + "_z";
			ArrayUtama [i].x = PlayerPrefs.GetInt (a);
			ArrayUtama [i].y = PlayerPrefs.GetInt (b);
			ArrayUtama [i].z = PlayerPrefs.GetInt (c);
		}
		
		
		
		
		// Buttons are spaced 4 units apart and alternate between two rows, with odd indices 4
		// units lower.
		for (int i = 0; i < 75; i++) {
			int a = 0;
			if (i % 2 == 0) {
				a = 0;
			} else
				a = -4;

			Vector3 posisi = gameObject.transform.position + new Vector3 (i * 4, a, 0);
			
			
			GameObject Tombol = null;
			
			if (ArrayUtama [i].x == 1) {
				Tombol = Instantiate (TombolUnLock, posisi, Quaternion.identity) as GameObject;
				var Angka_1_1 = Tombol.transform.Find ("Angka_1_1");
				var obj = Angka_1_1.transform.gameObject;
				var Angka_2_1 = Tombol.transform.Find ("Angka_2_1");
				var obj2 = Angka_2_1.transform.gameObject;
				var Angka_2_2 = Tombol.transform.Find ("Angka_2_2");
				var obj3 = Angka_2_2.transform.gameObject;
				
				// Single-digit levels use the Angka_1_1 slot and two-digit levels use Angka_2_1
				// and Angka_2_2; unused slots get Num_11. For example, level 7 shows 7 in
				// Angka_1_1, while level 42 shows 4 and 2 in the pair.
				var nomorLevel = i + 1;
				if (nomorLevel < 10) {
					((SpriteRenderer)obj.gameObject.GetComponent (typeof(SpriteRenderer))).sprite = CariSprite (nomorLevel);
					((SpriteRenderer)obj2.gameObject.GetComponent (typeof(SpriteRenderer))).sprite = Num_11;
					((SpriteRenderer)obj3.gameObject.GetComponent (typeof(SpriteRenderer))).sprite = Num_11;
				} else {
					((SpriteRenderer)obj.gameObject.GetComponent (typeof(SpriteRenderer))).sprite = Num_11;
					((SpriteRenderer)obj2.gameObject.GetComponent (typeof(SpriteRenderer))).sprite = CariSprite (nomorLevel / 10);
					((SpriteRenderer)obj3.gameObject.GetComponent (typeof(SpriteRenderer))).sprite = CariSprite (nomorLevel % 10);
				}
			

			
				// y and z are each split into tens and ones, so y 35 shows 3 then 5; CariSprite
				// returns null above 9, so a value of 100 or more blanks its tens slot. When
				// exactly one of y and z is 99, neither branch runs and the prefab's own sprites
				// stay.
				if (ArrayUtama [i].y != 99 && ArrayUtama [i].z != 99) {
					var Angka_3_1 = Tombol.transform.Find ("Angka_3_1");
					var obj4 = Angka_3_1.transform.gameObject;
					((SpriteRenderer)obj4.gameObject.GetComponent (typeof(SpriteRenderer))).sprite = CariSprite ((int)(ArrayUtama [i].y / 10));
					var Angka_3_2 = Tombol.transform.Find ("Angka_3_2");
					var obj5 = Angka_3_2.transform.gameObject;
					((SpriteRenderer)obj5.gameObject.GetComponent (typeof(SpriteRenderer))).sprite = CariSprite ((int)(ArrayUtama [i].y % 10));
					var Angka_3_3 = Tombol.transform.Find ("Angka_3_3");
					var obj6 = Angka_3_3.transform.gameObject;
					((SpriteRenderer)obj6.gameObject.GetComponent (typeof(SpriteRenderer))).sprite = CariSprite ((int)(ArrayUtama [i].z / 10));
					var Angka_3_4 = Tombol.transform.Find ("Angka_3_4");
					var obj7 = Angka_3_4.transform.gameObject;
					((SpriteRenderer)obj7.gameObject.GetComponent (typeof(SpriteRenderer))).sprite = CariSprite ((int)(ArrayUtama [i].z % 10));
				} else if (ArrayUtama [i].y == 99 && ArrayUtama [i].z == 99) {
					var Angka_3_1 = Tombol.transform.Find ("Angka_3_1");
					var obj4 = Angka_3_1.transform.gameObject;
					((SpriteRenderer)obj4.gameObject.GetComponent (typeof(SpriteRenderer))).sprite = Num_10;
					var Angka_3_2 = Tombol.transform.Find ("Angka_3_2");
					var obj5 = Angka_3_2.transform.gameObject;
					((SpriteRenderer)obj5.gameObject.GetComponent (typeof(SpriteRenderer))).sprite = Num_10;
					var Angka_3_3 = Tombol.transform.Find ("Angka_3_3");
					var obj6 = Angka_3_3.transform.gameObject;
					((SpriteRenderer)obj6.gameObject.GetComponent (typeof(SpriteRenderer))).sprite = Num_10;
					var Angka_3_4 = Tombol.transform.Find ("Angka_3_4");
					var obj7 = Angka_3_4.transform.gameObject;
					((SpriteRenderer)obj7.gameObject.GetComponent (typeof(SpriteRenderer))).sprite = Num_10;
				}
			} else if (ArrayUtama [i].x == 0) {
				Tombol = Instantiate (TombolLock, posisi, Quaternion.identity) as GameObject;
			}
			// Parenting makes every button move with this object, so scrolling only has to move
			// the parent.
			Tombol.transform.parent = gameObject.transform;
			// List order matches level order, which CekTombol relies on to turn an index into a
			// level number.
			TobolArray.Add (Tombol.gameObject);
		}
		
		// The strip shifts left 4 units per level so the current level's button lands where level
		// 1 started; level 5 shifts by -16, and anything above 72 shifts by -284.
		if (Current_Level > 72)
			Current_Level = 72;
		gameObject.transform.position = gameObject.transform.position + new Vector3 (-(Current_Level - 1) * 4, 0, 0);
	}
	
	public float KecepatanDrag = 0;
	public float posisikemarinX = 0;
	public float[] KecepatanDragArray = new float[10];
	
	public GUISkin customGuiStyle100;
	public GUIStyle customGuiStyle1001;
	public GUIStyle customGuiStyle1002;
	public float kecepatanawal = 0;
	
	public void FixedUpdate ()
	{


		if (drag == true) {
			lamadrag = lamadrag + 1;
			var posisiJari = Input.mousePosition.x;
			Vector3 cordinatJari = new Vector3 (posisiJari, Input.mousePosition.y, 10);
			var FixWorld = Camera.main.ScreenToWorldPoint (cordinatJari);
			
			// How far the strip sits to the right of where the pointer wants it; the 0.5 cap
			// limits movement per physics step.
			var selisih = gameObject.transform.position.x - (FixWorld.x + PosisiAwal);
			if (selisih > 0.5f)
				selisih = 0.5f;
			if (selisih < -0.5f)
				selisih = -0.5f;
			print ("selisih=" + selisih);
			// Positive moves the strip left until x passes -383, then snaps back to -383;
			// differences within 0.01 are ignored.
			if(selisih>0.01f){
			if(transform.position.x>-383){
			var posclick=gameObject.transform.position.x-selisih;
				Vector3 posisiBaru = gameObject.transform.position;
				posisiBaru.x = posclick;
				gameObject.transform.position = posisiBaru;
			}else if(transform.position.x<-383){
					var pos=-383;
					Vector3 posisiBaru = gameObject.transform.position;
					posisiBaru.x = pos;
					gameObject.transform.position = posisiBaru;
				}
			}else if(selisih<-0.01f){
			if(transform.position.x<-99){
			
				Vector3 posisiBaru = gameObject.transform.position;
				posisiBaru.x = gameObject.transform.position.x - selisih;
				gameObject.transform.position = posisiBaru;
			}else if(transform.position.x>-99){
					var pos=-99;
					
					Vector3 posisiBaru = gameObject.transform.position;
					posisiBaru.x = pos;
					gameObject.transform.position = posisiBaru;
				}
			}
				// Velocity is the leftward distance moved this step, capped at 0.4; kecepatanawal
				// keeps its sign so coasting after release continues in the same direction.
				KecepatanDrag = posisikemarinX - gameObject.transform.position.x;
				if (KecepatanDrag > 0.4f)
				KecepatanDrag = 0.4f;
				if (KecepatanDrag < -0.4f)
						KecepatanDrag = -0.4f;
					kecepatanawal = KecepatanDrag;
		} else if (drag == false) {
			// After release the strip keeps moving by KecepatanDrag each step, which shrinks by
			// 0.004. Starting from 0.4, it moves 98 more steps (about 20 units) before dropping to
			// zero.
			if (kecepatanawal > 0.01f) {
				if (KecepatanDrag > 0.01f) {
					Vector3 posisiBaru = transform.position;
					posisiBaru.x = transform.position.x - KecepatanDrag;
					gameObject.transform.position = posisiBaru;
					KecepatanDrag = KecepatanDrag - 0.004f;
				} else
					KecepatanDrag = 0;
			}
			
			if (kecepatanawal < -0.01f) {
				if (KecepatanDrag < -0.01f) {
					Vector3 posisiBaru = transform.position;
					posisiBaru.x = transform.position.x - KecepatanDrag;
					gameObject.transform.position = posisiBaru;
					KecepatanDrag = KecepatanDrag + 0.004f;
				} else
					KecepatanDrag = 0;
			}
			// Coasting can overshoot the ends, so the strip is snapped to the nearer limit and
			// stopped.
			if (KecepatanDrag > .01f || KecepatanDrag < -0.01f) {
			
				if (gameObject.transform.position.x < -383) {
				
					KecepatanDrag = 0;
					var pos = -383;
					Vector3 posisiBaru = gameObject.transform.position;
					posisiBaru.x = pos;
					gameObject.transform.position = posisiBaru;
				}
			
				if (gameObject.transform.position.x > -99) {
				
					KecepatanDrag = 0;
					var pos = -99;
					Vector3 posisiBaru = gameObject.transform.position;
					posisiBaru.x = pos;
					gameObject.transform.position = posisiBaru;
				}
			}	
		}
		// Stored every step so the next step's velocity is the change in x.
		posisikemarinX = gameObject.transform.position.x;
	}
	
	/// <summary>
	/// Maps 0 to 9 to digit sprites; any other value returns null.
	/// </summary>
	public Sprite CariSprite (int inte)
	{
		Sprite BentukAngka=null ;
		if (inte == 0)
			BentukAngka = Num_0;
		else if (inte == 1)
			BentukAngka = Num_1;
		else if (inte == 2)
			BentukAngka = Num_2;
		else if (inte == 3)
			BentukAngka = Num_3;
		else if (inte == 4)
			BentukAngka = Num_4;
		else if (inte == 5)
			BentukAngka = Num_5;
		else if (inte == 6)
			BentukAngka = Num_6;
		else if (inte == 7)
			BentukAngka = Num_7;
		else if (inte == 8)
			BentukAngka = Num_8;
		else if (inte == 9)
			BentukAngka = Num_9;
		return BentukAngka;
	}
	
	public void Update ()
	{
		if (Input.GetMouseButtonDown (0)) {
			AwalMouse = 0;
			lamadrag = 0;
			drag = false;
			PosisiAwal = 0;
			KenaSebelum = 999;
			KecepatanDrag = 0;
			posisikemarinX = gameObject.transform.position.x;
			KecepatanDragArray = new float[10];
			// Both branches start a drag; a press on a button also records which one so release
			// can compare it.
			if (CekTombol () == 999) {
				print ("tidak kena");
				var Gestures = Input.mousePosition;
				Gestures.z = 10;
				var World = Camera.main.ScreenToWorldPoint (Gestures);
				AwalMouse = World.x;
				PosisiAwal = -World.x + gameObject.transform.position.x;
				drag = true;
			} else {
				print ("kena");
				var Gestures = Input.mousePosition;
				Gestures.z = 10;
				var World = Camera.main.ScreenToWorldPoint (Gestures);
				AwalMouse = World.x;
				PosisiAwal = -World.x + gameObject.transform.position.x;
				drag = true;
				KenaSebelum = CekTombol ();
			}
		}
		
		if (Input.GetMouseButtonUp (0)) {
			// A level loads only if the pointer is released over the same button it pressed, that
			// level's stored x is 1, and the press lasted under 20 physics steps with under 0.1
			// units of horizontal travel. This stops a drag that starts on a button from opening
			// it.
			if (KenaSebelum != 999  && KenaSebelum== CekTombol()) {
				print ("main,main Level=" + KenaSebelum);
				var a = "Level_" + KenaSebelum + "_x";
				if (PlayerPrefs.GetInt (a) == 1) {
				
				
					var Gestures = Input.mousePosition;
					Gestures.z = 10;
					var World = Camera.main.ScreenToWorldPoint (Gestures);
					var selisihakhir = World.x - AwalMouse;
					if (lamadrag < 20 && selisihakhir < 0.1f && selisihakhir > -0.1f) {
							print ("main,main Level=" + KenaSebelum);
							StartCoroutine (TunguLoading2 (KenaSebelum));
					}
				} else if (PlayerPrefs.GetInt (a) == 0) {
					print ("tidak main,main Level=" + KenaSebelum);
				}
			}
			drag = false;
			print("Kecepatan="+KecepatanDrag);
		}
		
		// Here the strip is only clamped to the -383 to -99 range unless selisih is exactly zero;
		// the actual following happens in FixedUpdate.
		if (drag == true) {
			 
			 
			var posisiJari = Input.mousePosition.x;
			Vector3 cordinatJari = new Vector3 (posisiJari, Input.mousePosition.y, 10);
			var FixWorld = Camera.main.ScreenToWorldPoint (cordinatJari);
			  var selisih= gameObject.transform.position.x-(FixWorld.x+PosisiAwal);
			if (selisih > 0) {
			if(transform.position.x<-383){
					var pos=-383;
					Vector3 posisiBaru = gameObject.transform.position;
					posisiBaru.x = pos;
					gameObject.transform.position = posisiBaru;
				}
			}else if(selisih<0){
			if(transform.position.x>-99){
					var pos=-99;
					
					Vector3 posisiBaru = gameObject.transform.position;
					posisiBaru.x = pos;
					gameObject.transform.position = posisiBaru;
				}
			}else{
				Vector3 posisiBaru = gameObject.transform.position;
				posisiBaru.x = FixWorld.x+PosisiAwal ;
				gameObject.transform.position = posisiBaru;
			}
		}
		print("lamadrag="+lamadrag);
		
		}
	
	/// <summary>
	/// Projects the pointer at depth 10 into world space and tests it against a 3-by-4 unit box
	/// around each button. It returns the 1-based index of the last match, or 999. It needs Start
	/// to have filled TobolArray with 75 entries.
	/// </summary>
	public int CekTombol ()
	{
		var hasilnya = 999;
		var Vector3a = new Vector3 ();
		var Finger = Input.mousePosition;
		Finger.z = 10;
		Vector3a = Camera.main.ScreenToWorldPoint (Finger);
		
		for (int i = 0; i < 75; i++) {
			
			var obj2 = TobolArray [i] as GameObject;
			if (Vector3a.x < obj2.transform.position.x + 1.5f) {
				if (Vector3a.x > obj2.transform.position.x - 1.5f) {
					if (Vector3a.y < obj2.transform.position.y + 2) {		
						if (Vector3a.y > obj2.transform.position.y - 2) {
							hasilnya = (i + 1);
						}
					}
				}
			}
			
		}
		print ("" + Vector3a + ":" + hasilnya);
		
		
		return hasilnya;
	}
}
