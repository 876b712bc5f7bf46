/*
 * A level select screen that pans a Menu object sideways by dragging and starts a level on a tap.
 * Start gathers the level buttons by name. Update hit-tests the pointer with CekTombol, drags only
 * when a press misses every button, and on release over the pressed button loads its level if
 * PlayerPrefs marks it playable. Both scene loads go through a coroutine that sets Loading_a, so
 * OnGUI covers the screen during the one-second wait.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MenuLevelFix : MonoBehaviour
{
	public GameObject Menu;
	public ArrayList TobolArray;
	public bool drag;
	public float PosisiAwal;
	public GUIStyle customGuiStyle1;
	public int KenaSebelum;
	public bool Loading_a;
	public GUIStyle customGuiStyle99;

	public	void Start ()
	{
		drag = false;
		PosisiAwal = 0;
		KenaSebelum = 999;
		TampungArray ();

	}

	public	void TampungArray ()
	{
		// Needs active objects named Level1 to Level75, since GameObject.Find skips inactive ones.
		// List index i holds level i + 1.
		TobolArray = new ArrayList ();
		for (int i = 1; i < 76; i++) {
			string part = "Level" + i;
			GameObject lv = GameObject.Find (part);
			TobolArray.Add (lv.gameObject);
		}
	}


	public	IEnumerator TunguLoading (string isi)
	{
		Loading_a = true;
		yield return new WaitForSeconds (1);
		Application.LoadLevel (isi);
	}

	/// <summary>
	/// Loads by build index, so a tap on level 7 loads scene index 7.
	/// </summary>
	public	IEnumerator TunguLoading2 (int isi)
	{
		Loading_a = true;
		yield return new WaitForSeconds (1);
		Application.LoadLevel (isi);
	}

	public	void OnGUI ()
	{
		int lebarPanelAtas = Screen.height / 6;
		int PosPanelAtas = lebarPanelAtas * 5;
		int NotisAtasx = lebarPanelAtas;
		int NotisAtasy = lebarPanelAtas;
		int NotisAtasposx = Screen.width / 2 - lebarPanelAtas / 2;
		if (GUI.Button (new Rect (NotisAtasposx, PosPanelAtas, NotisAtasx, NotisAtasy), "", customGuiStyle1))
			StartCoroutine (TunguLoading ("MenuUtamaFix"));
			
			
		if (Loading_a)
			GUI.Box (new Rect (0, 0, Screen.width, Screen.height), "", customGuiStyle99);

	}

	public	 int CekTombol ()
	{
		int JumKena = 999;
		Vector3 shootPos = Vector3.zero;
		Vector3 mPos = Input.mousePosition;
		mPos.z = 10;
		shootPos = Camera.main.ScreenToWorldPoint (mPos);
		for (int i = 0; i < 75; i++) {
			GameObject tm = TobolArray [i] as GameObject;
			// Uses a fixed hit box 2 wide and 1 tall around each button. It returns the 1-based
			// level number, with a later match winning, or 999 for no hit.
			if (!(shootPos.x >= tm.transform.position.x + 1))
				if (!(shootPos.x <= tm.transform.position.x - 1))
					if (!(shootPos.y >= tm.transform.position.y + 0.5f))
						if (!(shootPos.y <= tm.transform.position.y - 0.5f))
							JumKena = i + 1;
		}
		print (shootPos + ":" + JumKena);
		return JumKena;
	}


	public	void Update ()
	{
		if (Input.GetMouseButtonDown (0)) {
			drag = false;
			PosisiAwal = 0;
			KenaSebelum = 999;
			if (CekTombol () == 999) {
				print ("tidak kena");
				Vector3 mPos = Input.mousePosition;
				mPos.z = 10;
				Vector3 curpos = Camera.main.ScreenToWorldPoint (mPos);
				// Stores the offset between menu x and pointer x, so later frames place the menu
				// at pointer x plus this offset and it moves without jumping.
				PosisiAwal = -curpos.x + Menu.gameObject.transform.position.x;
				drag = true;
			} else {
				print ("kena");
				KenaSebelum = CekTombol ();

			}
		}

		if (Input.GetMouseButtonUp (0)) {
			if (KenaSebelum != 999 && KenaSebelum == CekTombol ()) {
				// The key has the form Level_<n>_x. A value of 1 loads the level after the wait,
				// and 0 only prints; a missing key reads as 0 through GetInt's default.
				string intisi = "Level_" + KenaSebelum + "_x";
				if (PlayerPrefs.GetInt (intisi) == 1) {
					print ("main,main Level=" + KenaSebelum);
					StartCoroutine (TunguLoading2 (KenaSebelum));
				}
				if (PlayerPrefs.GetInt (intisi) == 0) {
					print ("tidak main,main Level=" + KenaSebelum);
				}

			}
			drag = false;
		}


		if (drag) {
			Vector3 mPos = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 10);
			Vector3 curpos = Camera.main.ScreenToWorldPoint (mPos);
			// PosX is the current menu x minus its target, and a positive value means the drag
			// goes left. Leftward moves follow the pointer until x reaches -116.5, and rightward
			// moves until x reaches 14. A move that starts beyond a limit snaps to that limit.
			float PosX = Menu.gameObject.transform.position.x - (curpos.x + PosisiAwal);

			if (!(PosX <= 0)) {
				print ("kanan=" + Menu.transform.position.x);

				if (!(Menu.transform.position.x <= -116.5f)) {
					float isix = curpos.x + PosisiAwal;
					Vector3 pos = Menu.gameObject.transform.position;
					pos.x = isix;
					Menu.gameObject.transform.position = pos;
				} else {
					if (!(Menu.transform.position.x >= -116.5f)) {
						float isix = -116.5f;
						Vector3 pos = Menu.gameObject.transform.position;
						pos.x = isix;
						Menu.gameObject.transform.position = pos;	

					}	

				}


			} else {
				if (!(PosX >= 0)) {
					print ("kiri" + Menu.transform.position.x);
					if (!(Menu.transform.position.x >= 14)) {
						float isix = curpos.x + PosisiAwal;
						Vector3 pos = Menu.gameObject.transform.position;
						pos.x = isix;
						Menu.gameObject.transform.position = pos;
					} else {
						if (!(Menu.transform.position.x <= 14)) {
							int isix = 14;
							Vector3 pos = Menu.gameObject.transform.position;
							pos.x = isix;
							Menu.gameObject.transform.position = pos;	
						}	

					}	

				} else {

					float isix = curpos.x + PosisiAwal;
					Vector3 pos = Menu.gameObject.transform.position;
					pos.x = isix;
					Menu.gameObject.transform.position = pos;
				}
			}
		}	
	}
}
