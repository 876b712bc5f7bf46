/*
 * Shows a five-page level menu whose current page, MenuLevel, runs from 1 to 5. Update turns a
 * horizontal swipe longer than a quarter of the screen width into a page step. OnGUI offers the
 * same steps through arrow buttons shown only where a step is possible, plus a page label, a
 * button that loads the "Menu" scene, and a 3-by-5 grid of level buttons. Both paths check
 * MenuLevel before changing it, so it stays within 1 to 5. The grid buttons do not depend on the
 * page and only print their number.
 */
using UnityEngine;

[System.Serializable]
public class MenuLevel1 : MonoBehaviour
{
	public GUIStyle customGuiStyle;
	public GUIStyle customGuiStyle1;
	public GUIStyle customGuiStyle2;
	public GUIStyle customGuiStyle3;
	/// <summary>
	/// Holds the current page, 1 to 5. It is set in the constructor and again in Start, so any
	/// inspector value is replaced when play begins.
	/// </summary>
	public int MenuLevel;
	/// <summary>
	/// Holds the pointer position at press, in pixels. Update compares the release x against it.
	/// </summary>
	public Vector2 AwalPos;



	public	MenuLevel1 ()
	{
		this.MenuLevel = 1;
	}

	public	void Start ()
	{
		MenuLevel = 1;
		AwalPos = Vector2.zero;
	}

	public	void Update ()
	{
		if (Input.GetMouseButtonDown (0)) {
			AwalPos = Vector2.zero;
			Vector3 inpPos = Input.mousePosition;
			// The Vector3 pointer position converts to Vector2, dropping z.
			AwalPos = inpPos;
		}
		if (Input.GetMouseButtonUp (0)) {
			Vector3 inpPos = Input.mousePosition;
			// hasil is positive when the pointer moved left, and it must exceed Screen.width / 4,
			// an integer division, to count. On an 800-pixel screen, a 250-pixel swipe left from
			// page 2 goes to page 3, while a 200-pixel swipe does nothing.
			float hasil = AwalPos.x - inpPos.x;

			//ini klo geser ke kiri
			if (!(hasil <= 0))
				if (!(hasil <= (Screen.width / 4))) {
					// Only pages 1 to 4 can step forward, so MenuLevel never passes 5.
					if (MenuLevel == 1 || MenuLevel == 2 || MenuLevel == 3 || MenuLevel == 4) {
						print ("Tambah");
						MenuLevel++;
					}
				}


			//ini klo geser ke kanan

			if (!(hasil >= 0))
				if (!(hasil >= -(Screen.width / 4))) {
					// A rightward swipe steps back one page, and only from pages 2 to 5, so
					// MenuLevel never drops below 1.
					if (MenuLevel == 2 || MenuLevel == 3 || MenuLevel == 4 || MenuLevel == 5) {
						print ("Kurang");
						MenuLevel--;
					}
				}
		}

	}


	public	void OnGUI ()
	{

		// Shows a label for pages 1 to 5; any other value shows no label.
		if (MenuLevel == 1)
			GUI.Box (new Rect (0, 0, 100, 30), "MenuLevel1");
		else if (MenuLevel == 2)
			GUI.Box (new Rect (0, 0, 100, 30), "MenuLevel2");
		else if (MenuLevel == 3)
			GUI.Box (new Rect (0, 0, 100, 30), "MenuLevel3");
		else if (MenuLevel == 4)
			GUI.Box (new Rect (0, 0, 100, 30), "MenuLevel4");
		else if (MenuLevel == 5)
			GUI.Box (new Rect (0, 0, 100, 30), "MenuLevel5");


		// Layout uses twelfths of the screen. Screen.width / 12 and Screen.height / 12 are integer
		// divisions done before the float factor, so on a 1280×720 screen the unit is 106 by 60
		// pixels. There this back button sits at x 583, y 630, and is 106 pixels square.
		int EnteringIntx = Screen.width / 12;
		float EnteringIntjarakx = Screen.width / 12 * 5.5f;
		int EnteringInty = EnteringIntx;
		float EnteringIntjaraky = Screen.height / 12 * 10.5f;
		if (GUI.Button (new Rect (EnteringIntjarakx, EnteringIntjaraky, EnteringIntx, EnteringInty), "", customGuiStyle3))
			Application.LoadLevel ("Menu");

		// The right arrow sits at x 11 units and y 4 units for pages 1 to 4, and a click steps
		// forward. The left arrow below mirrors it at x 0.2 units for pages 2 to 5.
		if (MenuLevel == 1 || MenuLevel == 2 || MenuLevel == 3 || MenuLevel == 4) {

			int EnteringIntkanx = Screen.width / 12;
			int EnteringIntkanjarakx = Screen.width / 12 * 11;
			int EnteringIntkany = EnteringIntkanx;
			int EnteringIntkanjaraky = Screen.height / 12 * 4;
			if (GUI.Button (new Rect (EnteringIntkanjarakx, EnteringIntkanjaraky, EnteringIntkanx, EnteringIntkany), "", customGuiStyle2)) {
				MenuLevel++;
			}

		}

		if (MenuLevel == 2 || MenuLevel == 3 || MenuLevel == 4 || MenuLevel == 5) {

			int EnteringIntkirx = Screen.width / 12;
			float EnteringIntkirjarakx = Screen.width / 12 * 0.2f;
			int EnteringIntkiry = EnteringIntkirx;
			int EnteringIntkirjaraky = Screen.height / 12 * 4;
			if (GUI.Button (new Rect (EnteringIntkirjarakx, EnteringIntkirjaraky, EnteringIntkirx, EnteringIntkiry), "", customGuiStyle1)) {
				MenuLevel--;
			}

		}


	





		// Level buttons form 3 rows at y 2, 4 and 6 height units and 5 columns at x 1.5, 3.5, 5.5,
		// 7.5 and 9.5 width units. Each is one width unit square, and a click prints its number, 1
		// to 15, on every page.
		int LVL1Intx = Screen.width / 12;
		float LVL1jarakx = Screen.width / 12 * 1.5f;
		int LVL1y = LVL1Intx;
		int LVL1jaraky = Screen.height / 12 * 2;
		if (GUI.Button (new Rect (LVL1jarakx, LVL1jaraky, LVL1Intx, LVL1y), "", customGuiStyle))
			print ("1");

//-------------------------------

		int LVL2Intx = Screen.width / 12;
		float LVL2jarakx = Screen.width / 12 * 3.5f;
		int LVL2y = LVL2Intx;
		int LVL2jaraky = Screen.height / 12 * 2;
		if (GUI.Button (new Rect (LVL2jarakx, LVL2jaraky, LVL2Intx, LVL2y), "", customGuiStyle))
			print ("2");

//------------------------------

		int LVL3Intx = Screen.width / 12;
		float LVL3jarakx = Screen.width / 12 * 5.5f;
		int LVL3y = LVL3Intx;
		int LVL3jaraky = Screen.height / 12 * 2;
		if (GUI.Button (new Rect (LVL3jarakx, LVL3jaraky, LVL3Intx, LVL3y), "", customGuiStyle))
			print ("3");

//------------------------------

		int LVL4Intx = Screen.width / 12;
		float LVL4jarakx = Screen.width / 12 * 7.5f;
		int LVL4y = LVL4Intx;
		int LVL4jaraky = Screen.height / 12 * 2;
		if (GUI.Button (new Rect (LVL4jarakx, LVL4jaraky, LVL4Intx, LVL4y), "", customGuiStyle))
			print ("4");

//-----------------------------

		int LVL5Intx = Screen.width / 12;
		float LVL5jarakx = Screen.width / 12 * 9.5f;
		int LVL5y = LVL5Intx;
		int LVL5jaraky = Screen.height / 12 * 2;
		if (GUI.Button (new Rect (LVL5jarakx, LVL5jaraky, LVL5Intx, LVL5y), "", customGuiStyle))
			print ("5");

// TabrisBaris 2 ------------------------------------------------


		int LVL6Intx = Screen.width / 12;
		float LVL6jarakx = Screen.width / 12 * 1.5f;
		// Some heights reuse another button's variable, but all of them equal Screen.width / 12,
		// so every button stays square.
		int LVL6y = LVL1y;
		int LVL6jaraky = Screen.height / 12 * 4;
		if (GUI.Button (new Rect (LVL6jarakx, LVL6jaraky, LVL6Intx, LVL6y), "", customGuiStyle))
			print ("6");

//-------------------------------

		int LVL7Intx = Screen.width / 12;
		float LVL7jarakx = Screen.width / 12 * 3.5f;
		int LVL7y = LVL7Intx;
		int LVL7jaraky = Screen.height / 12 * 4;
		if (GUI.Button (new Rect (LVL7jarakx, LVL7jaraky, LVL7Intx, LVL7y), "", customGuiStyle))
			print ("7");

//------------------------------

		int LVL8Intx = Screen.width / 12;
		float LVL8jarakx = Screen.width / 12 * 5.5f;
		int LVL8y = LVL8Intx;
		int LVL8jaraky = Screen.height / 12 * 4;
		if (GUI.Button (new Rect (LVL8jarakx, LVL8jaraky, LVL8Intx, LVL8y), "", customGuiStyle))
			print ("8");

//------------------------------

		int LVL9Intx = Screen.width / 12;
		float LVL9jarakx = Screen.width / 12 * 7.5f;
		int LVL9y = LVL9Intx;
		int LVL9jaraky = Screen.height / 12 * 4;
		if (GUI.Button (new Rect (LVL9jarakx, LVL9jaraky, LVL9Intx, LVL9y), "", customGuiStyle))
			print ("9");

//-----------------------------

		int LVL10Intx = Screen.width / 12;
		float LVL10jarakx = Screen.width / 12 * 9.5f;
		int LVL10y = LVL10Intx;
		int LVL10jaraky = Screen.height / 12 * 4;
		if (GUI.Button (new Rect (LVL10jarakx, LVL10jaraky, LVL10Intx, LVL10y), "", customGuiStyle))
			print ("10");

// TabrisBaris 3 ------------------------------------------------

		int LVL11Intx = Screen.width / 12;
		float LVL11jarakx = Screen.width / 12 * 1.5f;
		int LVL11y = LVL6y;
		int LVL11jaraky = Screen.height / 12 * 6;
		if (GUI.Button (new Rect (LVL11jarakx, LVL11jaraky, LVL11Intx, LVL11y), "", customGuiStyle))
			print ("11");

//-------------------------------

		int LVL12Intx = Screen.width / 12;
		float LVL12jarakx = Screen.width / 12 * 3.5f;
		int LVL12y = LVL8Intx;
		int LVL12jaraky = Screen.height / 12 * 6;
		if (GUI.Button (new Rect (LVL12jarakx, LVL12jaraky, LVL12Intx, LVL12y), "", customGuiStyle))
			print ("12");

//------------------------------

		int LVL13Intx = Screen.width / 12;
		float LVL13jarakx = Screen.width / 12 * 5.5f;
		int LVL13y = LVL3Intx;
		int LVL13jaraky = Screen.height / 12 * 6;
		if (GUI.Button (new Rect (LVL13jarakx, LVL13jaraky, LVL13Intx, LVL13y), "", customGuiStyle))
			print ("13");

//------------------------------

		int LVL14Intx = Screen.width / 12;
		float LVL14jarakx = Screen.width / 12 * 7.5f;
		int LVL14y = LVL9Intx;
		int LVL14jaraky = Screen.height / 12 * 6;
		if (GUI.Button (new Rect (LVL14jarakx, LVL14jaraky, LVL14Intx, LVL14y), "", customGuiStyle))
			print ("14");

//-----------------------------

		int LVL15Intx = Screen.width / 12;
		float LVL15jarakx = Screen.width / 12 * 9.5f;
		int LVL15y = LVL5Intx;
		int LVL15jaraky = Screen.height / 12 * 6;
		if (GUI.Button (new Rect (LVL15jarakx, LVL15jaraky, LVL15Intx, LVL15y), "", customGuiStyle))
			print ("15");

	}
}
