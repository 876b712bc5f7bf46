/*
 * Main menu driven by world-space sprite buttons rather than GUI controls. Start shows the sound
 * button's sprite from the stored Sound setting. On each mouse release, Update converts the
 * pointer to world space and tests it against each button's 2D collider: play and instructions
 * start a delayed scene load, sound flips the setting, quit exits and two buttons only log. Once
 * Loading_a is set, further clicks are ignored and OnGUI covers the screen.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class MenuUtamaFix : MonoBehaviour 
{
	public GameObject PlayButton;
	public GameObject SoundButton;
	public GameObject FacebookButton;
	public GameObject TwiterButton;
	public GameObject IntruksiButton;
	public GameObject QuitButton;
	public Sprite SoundSprite1;
	public Sprite SoundSprite2;
	public bool Loading_a;
	
	public GUIStyle customGuiStyle99 ;
	
	public IEnumerator TunguLoading(string isi)
	{
		
		// The one-second wait lets OnGUI draw the loading overlay before the scene switch.
		yield return new WaitForSeconds(1);
		Application.LoadLevel(isi);
	}
	
	public void OnGUI ()
	{
		if (Loading_a)		
			GUI.Box(new Rect(0,0,Screen.width,Screen.height),"",customGuiStyle99);
	}
	
	
	public void Start () 
	{
		// A missing key reads as 0, so the first run shows SoundSprite2.
		if (PlayerPrefs.GetInt("Sound") == 1)
			((SpriteRenderer)SoundButton.gameObject.GetComponent(typeof(SpriteRenderer))).sprite=SoundSprite1;
		else if (PlayerPrefs.GetInt("Sound") == 0)
			((SpriteRenderer)SoundButton.gameObject.GetComponent(typeof(SpriteRenderer))).sprite=SoundSprite2;
	
		
	}
	
	public void FixedUpdate () 
	{
		
	}
	
	public void Update () 
	{
		if (Input.GetMouseButtonUp (0))
		{
			// Blocks repeated clicks once a scene load has started.
			if(!Loading_a)
			{
			
			Vector3 position_fix = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10);
			Vector3 worldMousePos1 = Camera.main.ScreenToWorldPoint (position_fix);
			
			if(PlayButton.collider2D. OverlapPoint ((Vector2)worldMousePos1))
			{
				print("play");
				
				Loading_a=true;
				StartCoroutine(TunguLoading("MenuLevelFix"));
			}
			
			if(SoundButton.collider2D. OverlapPoint ((Vector2)worldMousePos1))
			{
				print("play2");
				// Flips the stored value between 1 and 0 and swaps the sprite to match; audio
				// itself is not paused or resumed here.
				if (PlayerPrefs.GetInt("Sound") == 1)
				{
					PlayerPrefs.SetInt("Sound",0);
					((SpriteRenderer)SoundButton.gameObject.GetComponent(typeof(SpriteRenderer))).sprite=SoundSprite2;
				}
				else if (PlayerPrefs.GetInt("Sound") == 0)
				{
					PlayerPrefs.SetInt("Sound",1);
					((SpriteRenderer)SoundButton.gameObject.GetComponent(typeof(SpriteRenderer))).sprite=SoundSprite1;
				}
			}
			
			if(FacebookButton.collider2D. OverlapPoint ((Vector2)worldMousePos1))
			{
				print("play3");
				
			}
			
			if(TwiterButton.collider2D. OverlapPoint ((Vector2)worldMousePos1))
			{
				print("play4");
				
			}
			
			if(IntruksiButton.collider2D. OverlapPoint ((Vector2)worldMousePos1))
			{
				print("play5");
				Loading_a=true;
				StartCoroutine(TunguLoading("MenuIntruksiFix"));
			}
			
			if(QuitButton.collider2D. OverlapPoint ((Vector2)worldMousePos1))
			{
				print("play6");
				
				
				
				Application.Quit();
		}
		
		
			}
		}
	}
}
