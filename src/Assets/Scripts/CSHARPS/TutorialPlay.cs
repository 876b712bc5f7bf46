/*
 * Shows a run of full-screen tutorial pages once per PlayerPrefs key IsiTutorial. Start arms the
 * run with TargetMuncul pages only if the key is still 0, then stores 1 so later loads skip it.
 * Each click or listed key release counts Muncul down, OnGUI draws the page style for 1 to 5, and
 * reaching 0 reloads the current scene.
 */
using System;
using UnityEngine;

[Serializable]
public class TutorialPlay : MonoBehaviour
{
	public int TargetMuncul;

	public string IsiTutorial;

	public GUIStyle customGuiStyle99;

	public GUIStyle customGuiStyle01;

	public GUIStyle customGuiStyle02;

	public GUIStyle customGuiStyle03;

	public GUIStyle customGuiStyle04;

	public GUIStyle customGuiStyle05;

	public GUIStyle customGuiStyle100;

	public int Muncul;

	public virtual void Start()
	{
		// With a negative start, the decrements in Update never reach 0, so a scene without the
		// tutorial never reloads and nothing is drawn.
		this.Muncul = -5;
		int shown = PlayerPrefs.GetInt(this.IsiTutorial);
		if (shown == 0)
		{
			this.Muncul = this.TargetMuncul;
			PlayerPrefs.SetInt(this.IsiTutorial, 1);
		}
	}

	public virtual void OnGUI()
	{
		if (this.Muncul > 0)
		{
			// The full-screen button sits behind the page as a backdrop, and its click result is
			// ignored.
			GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.customGuiStyle99);
			if (this.Muncul == 1)
			{
				GUI.Box(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.customGuiStyle01);
			}
			else if (this.Muncul == 2)
			{
				GUI.Box(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.customGuiStyle02);
			}
			else if (this.Muncul == 3)
			{
				GUI.Box(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.customGuiStyle03);
			}
			else if (this.Muncul == 4)
			{
				GUI.Box(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.customGuiStyle04);
			}
			else if (this.Muncul == 5)
			{
				GUI.Box(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.customGuiStyle05);
			}
		}
		if (this.Muncul == 0)
		{
			GUI.Box(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.customGuiStyle100);
		}
	}

	public virtual void Update()
	{
		// A click and a key release in the same frame both count. With Muncul at 2, a click makes
		// 1 and Space makes 0, and the check below reloads.
		if (Input.GetMouseButtonUp(0))
		{
			this.Muncul--;
			if (this.Muncul == 0)
			{
				Application.LoadLevel(Application.loadedLevel);
			}
		}
		print("muncul" + this.Muncul);
		// Only the first matching key in this chain counts, so at most one key decrement happens
		// per frame.
		if (Input.GetKeyUp(KeyCode.UpArrow))
		{
			this.Muncul--;
		}
		else if (Input.GetKeyUp(KeyCode.DownArrow))
		{
			this.Muncul--;
		}
		else if (Input.GetKeyUp(KeyCode.LeftArrow))
		{
			this.Muncul--;
		}
		else if (Input.GetKeyUp(KeyCode.RightArrow))
		{
			this.Muncul--;
		}
		else if (Input.GetKeyUp(KeyCode.Space))
		{
			this.Muncul--;
		}
		else if (Input.GetKeyUp(KeyCode.Z))
		{
			this.Muncul--;
		}
		if (this.Muncul == 0)
		{
			Application.LoadLevel(Application.loadedLevel);
		}
	}
}
