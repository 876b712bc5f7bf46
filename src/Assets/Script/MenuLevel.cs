/*
 * Lays out 75 level buttons as five screen-wide pages, each a grid of 3 rows by 5 columns, and
 * lets the player drag them sideways as one strip. Start fills four ArrayLists that share one
 * index. Update hit-tests the pointer with CekTombol and starts a drag only when a press misses
 * every button, then moves the strip through GerakTombol. The Mentok checks block further dragging
 * past the first or last page, the Perbaiki methods snap back any overshoot, and OnGUI shows a
 * side arrow only while more pages lie that way.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MenuLevel : MonoBehaviour
{
	/// <summary>
	/// PosisiAwal and PosisiAhir are the screen's bottom-left and top-right corners in world space,
	/// at depth 10 in front of the main camera. Lebar is their difference, and one page of buttons
	/// is Lebar.x wide.
	/// </summary>
	public Vector3 PosisiAwal;
	public Vector3 PosisiAhir;
	public Vector2 Lebar;
	public GUIStyle customGuiStyle1;
	public GUIStyle customGuiStyle2;
	public GUIStyle customGuiStyle3;

	public GameObject Tombol;
	/// <summary>
	/// These lists share index 0..74, filled page, then row, then column, so index 0 is page 0's
	/// first button and 74 is page 4's last. TobolArrayPosisiDeafult holds positions with page 0 in
	/// view and TobolArrayPosisiDeafult2 holds positions with page 4 in view. TobolArrayPosisiAwal
	/// holds boxed floats, each button's x offset from the pointer once a drag begins.
	/// </summary>
	public ArrayList TobolArray;
	public ArrayList TobolArrayPosisiDeafult;
	public ArrayList TobolArrayPosisiDeafult2;
	public ArrayList TobolArrayPosisiAwal;

	public bool drag;
	public int KenaSebelum;
	public Vector3 PosDragAwal;
	public Vector3 PosDragAhir;


	public	void Start ()
	{
		drag = false;
		TobolArray = new ArrayList ();
		TobolArrayPosisiDeafult = new ArrayList ();
		TobolArrayPosisiDeafult2 = new ArrayList ();
		TobolArrayPosisiAwal = new ArrayList ();

		Vector3 PosisiAwalScr = new Vector3 (0, 0, 10);
		Vector3 PosisiAhirScr = new Vector3 (Screen.width, Screen.height, 10);
		PosisiAwal = Camera.main.ScreenToWorldPoint (PosisiAwalScr);
		PosisiAhir = Camera.main.ScreenToWorldPoint (PosisiAhirScr);
		Lebar.x = PosisiAhir.x - PosisiAwal.x;
		Lebar.y = PosisiAhir.y - PosisiAwal.y;

		print (PosisiAwal + ":" + PosisiAhir + ":" + Lebar);



//Fungsi Inisialisasi Tombol

		float LingkaranY = Lebar.y * 1 / 6;
		// With J = JarakTY, PosAwalTY is -3.6J, so k = 1..5 gives x offsets -2.4J, -1.2J, 0, 1.2J
		// and 2.4J, a row centred on Lebar.x * i. With PosAwalY = 2.25J, j = 1..3 gives y values
		// of 1.25J, 0.25J and -0.75J.
		float JarakTY = Lebar.y * 1 / 4.5f;
		float PosAwalTY = -JarakTY * 6 / 2 * 1.2f;
		float PosAwalY = JarakTY * 4.5f / 2;



		for (int i = 0; i < 5; i++) {
			for (int j = 1; j < 4; j++) {
				for (int k = 1; k < 6; k++) {
					Vector3 posisi = new Vector3 (Lebar.x * i + PosAwalTY + k * JarakTY * 1.2f, PosAwalY - j * JarakTY, 0f);
					GameObject newStar = Instantiate (Tombol, posisi, Quaternion.identity) as GameObject;
					newStar.transform.localScale = new Vector3 (LingkaranY / 2, LingkaranY / 2, newStar.transform.localScale.z);

					TobolArray.Add (newStar.gameObject);
					TobolArrayPosisiDeafult.Add (posisi);

					// Shifting left by four page widths puts page 4 where page 0 starts, giving
					// the resting positions at the right end.
					Vector3 test = new Vector3 (posisi.x - Lebar.x * 4, posisi.y, posisi.z);
					TobolArrayPosisiDeafult2.Add (test);
					TobolArrayPosisiAwal.Add (posisi.x);
				}
			}
		}
	}

	/// <summary>
	/// Returns true once button 0 is at or right of its default x, that is, once the first page is
	/// fully in view.
	/// </summary>
	public	 bool MentokKiri ()
	{
		bool lewat = false;
		GameObject tm = TobolArray [0] as GameObject;
		Vector3 testinspos = (Vector3)TobolArrayPosisiDeafult [0];
		if (!(tm.transform.position.x < testinspos.x))
			lewat = true;
		return lewat;
	}

	public	 void DeafultKiri ()
	{
		for (int i = 0; i < 75; i++) {
			GameObject tm = TobolArray [i] as GameObject;
			Vector3 testinspos = (Vector3)TobolArrayPosisiDeafult [i];
			tm.transform.position = testinspos;
		}
	}

	/// <summary>
	/// Mirrors MentokKiri: returns true once button 74 is at or left of its
	/// TobolArrayPosisiDeafult2 x.
	/// </summary>
	public	 bool MentokKanan ()
	{
		bool lewat = false;
		GameObject tm = TobolArray [74] as GameObject;
		Vector3 testinspos = (Vector3)TobolArrayPosisiDeafult2 [74];
		if (!(tm.transform.position.x > testinspos.x))
			lewat = true;
		return lewat;
	}

	public	 void DeafultKanan ()
	{
		for (int i = 0; i < 75; i++) {
			GameObject tm = TobolArray [i] as GameObject;
			Vector3 testinspos = (Vector3)TobolArrayPosisiDeafult2 [i];
			tm.transform.position = testinspos;
		}
	}

	/// <summary>
	/// Snaps the whole strip back to page 0 if button 0 has passed its default x.
	/// PerbaikiPosisiKanan does the same for button 74 and page 4.
	/// </summary>
	public	 void PerbaikiPosisiKiri ()
	{
		GameObject tm = TobolArray [0] as GameObject;
		Vector3 testinspos = (Vector3)TobolArrayPosisiDeafult [0];

		if (!(tm.transform.position.x <= testinspos.x)) {
			DeafultKiri ();
		}
	}

	public	 void PerbaikiPosisiKanan ()
	{
		GameObject tm = TobolArray [74] as GameObject;
		Vector3 testinspos = (Vector3)TobolArrayPosisiDeafult2 [74];

		if (!(tm.transform.position.x >= testinspos.x)) {
			DeafultKanan ();
		}
	}

	public	 void OnGUI ()
	{
		int lebarPanelAtas = Screen.height / 6;
		float PosPanelAtas = lebarPanelAtas * 4.9f;
		int NotisAtasx = lebarPanelAtas;
		int NotisAtasy = lebarPanelAtas;
		int NotisAtasposx = Screen.width / 2 - lebarPanelAtas / 2;
		if (GUI.Button (new Rect (NotisAtasposx, PosPanelAtas, NotisAtasx, NotisAtasy), "", customGuiStyle3)) {
		}

		int lebarPanelKanan = Screen.height / 6;
		float PosPanelKanan = lebarPanelKanan * 2.2f;
		int NotisKananx = NotisAtasy;
		int NotisKanany = lebarPanelKanan;
		int NotisKananposx = Screen.width - lebarPanelKanan;
		if (!MentokKanan ())
			GUI.Box (new Rect (NotisKananposx, PosPanelKanan, NotisKananx, NotisKanany), "", customGuiStyle2);

		int lebarPanelKiri = Screen.height / 6;
		float PosPanelKiri = lebarPanelKiri * 2.2f;
		int NotisKiriy = lebarPanelKiri;
		int NotisKiriposx = 0;
		if (!MentokKiri ())
			GUI.Box (new Rect (NotisKiriposx, PosPanelKiri, NotisKiriy, lebarPanelKiri), "", customGuiStyle1);



	}

	public	 void Update ()
	{
		// A press on empty space starts a drag and stores every button's x relative to the
		// pointer. A press on a button records its index instead, so a drag cannot begin from a
		// button.
		if (Input.GetMouseButtonDown (0)) {
			drag = false;
			PosDragAwal = Vector3.zero;
			PosDragAhir = Vector3.zero;
			KenaSebelum = 999;
			if (CekTombol () == 999) {
				print ("tidak kena");
				Vector3 mPos = Input.mousePosition;
				mPos.z = 10;
				PosDragAwal = Camera.main.ScreenToWorldPoint (mPos);
				PosDragAhir = PosDragAwal;

				drag = true;
				TobolArrayPosisiAwal = new ArrayList ();
				for (int i = 0; i < 75; i++) {
					GameObject tm = TobolArray [i] as GameObject;
					float posisinspos = tm.transform.position.x - PosDragAwal.x;
					TobolArrayPosisiAwal.Add (posisinspos);
				}
			} else {
				print ("kena");
				KenaSebelum = CekTombol ();

			}
		}





		if (drag) {
			Vector3 mPos = Input.mousePosition;
			mPos.z = 10;
			Vector3 curpos = Camera.main.ScreenToWorldPoint (mPos);

			// At the left limit only leftward pointer motion is applied, and at the right limit
			// only rightward motion. When both limits hold, nothing moves.
			if (PosDragAhir.x != curpos.x) {
				if (!MentokKiri () && !MentokKanan ()) {
					PosDragAhir.x = curpos.x;
					GerakTombol (PosDragAwal, PosDragAhir);
				} else if (MentokKiri () == true && !MentokKanan ()) {
					if (!(curpos.x >= PosDragAhir.x)) {
						PosDragAhir.x = curpos.x;
						GerakTombol (PosDragAwal, PosDragAhir);
					}
				} else if (!MentokKiri () && MentokKanan () == true) {
					if (!(curpos.x <= PosDragAhir.x)) {
						PosDragAhir.x = curpos.x;
						GerakTombol (PosDragAwal, PosDragAhir);
					}
				}
				PerbaikiPosisiKiri ();
				PerbaikiPosisiKanan ();

			}
		}

		if (Input.GetMouseButtonUp (0)) {
			// A tap counts only when no drag started and the button under the release is the one
			// pressed.
			if (!drag && KenaSebelum == CekTombol ())
				print ("Pergi Ke:" + CekTombol ());

			drag = false;
		}


	}

	/// <summary>
	/// Sets each button's x to its stored offset plus PoisisiAhiran.x, so the strip keeps its shape
	/// while following the pointer.
	/// </summary>
	public	 void GerakTombol (Vector3 PoisisiAwalan, Vector3 PoisisiAhiran)
	{
		for (int i = 0; i < 75; i++) {
			GameObject tm = TobolArray [i] as GameObject;
			float xpos = (float)TobolArrayPosisiAwal [i];
			float xpos2 = xpos + PoisisiAhiran.x;
			Vector3 pos = tm.transform.position;
			pos.x = xpos2;
			tm.transform.position = pos;
		}
	}

	public	 int CekTombol ()
	{
		Vector3 shootPos = Vector3.zero;
		Vector3 mPos = Input.mousePosition;
		mPos.z = 10;
		shootPos = Camera.main.ScreenToWorldPoint (mPos);
		int JumKena = 999;

		for (int i = 0; i < 75; i++) {
			GameObject tm = TobolArray [i] as GameObject;
			// The hit box is the button position plus or minus localScale on each axis. A later
			// index overwrites an earlier match, and 999 means no hit.
			if (!(shootPos.x >= tm.transform.position.x + tm.transform.localScale.x))
				if (!(shootPos.x <= tm.transform.position.x - tm.transform.localScale.x))
					if (!(shootPos.y >= tm.transform.position.y + tm.transform.localScale.y))
						if (!(shootPos.y <= tm.transform.position.y - tm.transform.localScale.y))
							JumKena = i;
		}
		print (shootPos + ":" + JumKena);
		return JumKena;
	}
}
