/*
 * Drives the motorbike from four on-screen touch buttons and a swipe area, and draws those
 * controls. Update rebuilds the button flags from the current touches every frame and copies them
 * into MotorSpeed's direction flags, so touch and keyboard feed the same physics path. With no
 * touches, the copy runs the other way, so keyboard presses light up the on-screen buttons. Jaring
 * actions fire only while MenuGame.pause is false and GameOver.ceksemua() returns true. Up and
 * down fire each frame in Update, left and right fire each physics step in FixedUpdate, and a tap
 * or a swipe in the middle area calls pencetspasi or balikarah.
 */
using System;
using UnityEngine;

[Serializable]
public class MultiTouch : MonoBehaviour
{
	public GUIStyle customGuiStyle1;

	public GUIStyle customGuiStyle2;

	public GUIStyle customGuiStyle3;

	public Rect rect1;

	public Rect rect2;

	public Rect rect3;

	public Rect rect4;

	public Rect rect5;

	public bool bolrect1;

	public bool bolrect2;

	public bool bolrect3;

	public bool bolrect4;

	public int awalX;

	public virtual void Start()
	{
		// Screen.width / 10 is integer division before the 1.3 scale. For an 800x480 screen, size
		// = 80*1.3 = 104 and top = 480-104-15 = 361. That puts the buttons at x 15, 134, 681 and
		// 562, and rect5 spans the full width from y 104 to y 361.
		float buttonSize = (float)(Screen.width / 10) * 1.3f;
		float buttonHeight = buttonSize;
		float buttonTop = (float)Screen.height - buttonHeight - 15f;
		this.rect1.Set(15f, buttonTop, buttonSize, buttonHeight);
		this.rect2.Set(30f + buttonSize, buttonTop, buttonSize, buttonHeight);
		this.rect3.Set((float)Screen.width - 15f - buttonSize, buttonTop, buttonSize, buttonHeight);
		this.rect4.Set((float)Screen.width - 30f - buttonSize * 2f, buttonTop, buttonSize, buttonHeight);
		this.rect5.Set(0f, buttonSize, (float)Screen.width, buttonTop - buttonSize);
		this.bolrect1 = false;
		this.bolrect2 = false;
		this.bolrect3 = false;
		this.bolrect4 = false;
		this.awalX = 0;
	}

	public virtual void FixedUpdate()
	{
		if (!((MenuGame)this.gameObject.GetComponent(typeof(MenuGame))).pause && ((GameOver)this.gameObject.GetComponent(typeof(GameOver))).ceksemua())
		{
			// Left takes precedence, so holding both left and right calls only pencetkiri.
			if (this.bolrect1)
			{
				((Jaring)this.gameObject.GetComponent(typeof(Jaring))).pencetkiri();
			}
			else if (this.bolrect2)
			{
				((Jaring)this.gameObject.GetComponent(typeof(Jaring))).pencetkanan();
			}
		}
	}

	public virtual void Update()
	{
		// The flags are cleared before the touches are scanned, so a lifted finger stops pressing
		// its button in the next frame.
		this.bolrect1 = false;
		this.bolrect2 = false;
		this.bolrect3 = false;
		this.bolrect4 = false;
		int i = 0;
		Touch[] touches = Input.touches;
		int length = touches.Length;
		while (i < length)
		{
			Vector2 position = touches[i].position;
			// Touch positions count y from the bottom, while GUI rects count it from the top, so y
			// is flipped before Contains.
			position.y = (float)Screen.height - position.y;
			if (this.rect1.Contains(position))
			{
				this.bolrect1 = true;
			}
			if (this.rect2.Contains(position))
			{
				this.bolrect2 = true;
			}
			if (this.rect3.Contains(position))
			{
				this.bolrect3 = true;
			}
			if (this.rect4.Contains(position))
			{
				this.bolrect4 = true;
			}
			if (this.rect5.Contains(position))
			{
				// A touch that begins in rect5 records its start x, and its end decides between a
				// tap and a swipe; an awalX of 0 means no start is recorded.
				if (touches[i].phase == TouchPhase.Began)
				{
					this.awalX = (int)position.x;
				}
				else if (touches[i].phase == TouchPhase.Ended && this.awalX != 0)
				{
					if (!((MenuGame)this.gameObject.GetComponent(typeof(MenuGame))).pause && ((GameOver)this.gameObject.GetComponent(typeof(GameOver))).ceksemua())
					{
						// A horizontal travel within 70 px either way counts as a tap. For
						// example, a start at 300 and an end at 420 gives -120, which is a swipe
						// and calls balikarah.
						if ((float)this.awalX - position.x < 70f && (float)this.awalX - position.x > -70f)
						{
							((Jaring)this.gameObject.GetComponent(typeof(Jaring))).pencetspasi();
						}
						else
						{
							((Motor)this.gameObject.GetComponent(typeof(Motor))).balikarah();
						}
					}
					// The start is cleared on every end inside rect5, even while paused, so a
					// stale start is never reused.
					this.awalX = 0;
				}
			}
			i++;
		}
		// rect1 maps to left, rect2 to right, rect3 to up and rect4 to down.
		if (Input.touchCount > 0)
		{
			((MotorSpeed)this.gameObject.GetComponent(typeof(MotorSpeed))).arahatas = this.bolrect3;
			((MotorSpeed)this.gameObject.GetComponent(typeof(MotorSpeed))).arahbawah = this.bolrect4;
			((MotorSpeed)this.gameObject.GetComponent(typeof(MotorSpeed))).arahkanan = this.bolrect2;
			((MotorSpeed)this.gameObject.GetComponent(typeof(MotorSpeed))).arahkiri = this.bolrect1;
			if (!((MenuGame)this.gameObject.GetComponent(typeof(MenuGame))).pause && ((GameOver)this.gameObject.GetComponent(typeof(GameOver))).ceksemua())
			{
				if (this.bolrect3)
				{
					((Jaring)this.gameObject.GetComponent(typeof(Jaring))).pencetatas();
				}
				else if (this.bolrect4)
				{
					((Jaring)this.gameObject.GetComponent(typeof(Jaring))).pencetbawah();
				}
			}
		}
		else
		{
			this.bolrect3 = ((MotorSpeed)this.gameObject.GetComponent(typeof(MotorSpeed))).arahatas;
			this.bolrect4 = ((MotorSpeed)this.gameObject.GetComponent(typeof(MotorSpeed))).arahbawah;
			this.bolrect2 = ((MotorSpeed)this.gameObject.GetComponent(typeof(MotorSpeed))).arahkanan;
			this.bolrect1 = ((MotorSpeed)this.gameObject.GetComponent(typeof(MotorSpeed))).arahkiri;
		}
		// A lone finger that ends this frame can still sit inside a button and set its flag above,
		// so every MotorSpeed flag is cleared explicitly here.
		if (Input.touchCount == 1 && Input.GetTouch(0).phase == TouchPhase.Ended)
		{
			((MotorSpeed)this.gameObject.GetComponent(typeof(MotorSpeed))).arahatas = false;
			((MotorSpeed)this.gameObject.GetComponent(typeof(MotorSpeed))).arahbawah = false;
			((MotorSpeed)this.gameObject.GetComponent(typeof(MotorSpeed))).arahkanan = false;
			((MotorSpeed)this.gameObject.GetComponent(typeof(MotorSpeed))).arahkiri = false;
		}
	}

	/// <summary>
	/// Uses GUI.Box, so it must be called during an OnGUI pass. A pressed button uses style2 and an
	/// idle one uses style1, and while paused or when ceksemua is false, every button is drawn
	/// idle.
	/// </summary>
	public virtual void GuiMultitouch()
	{
		if (!((MenuGame)this.gameObject.GetComponent(typeof(MenuGame))).pause && ((GameOver)this.gameObject.GetComponent(typeof(GameOver))).ceksemua())
		{
			GUI.Box(this.rect5, string.Empty, this.customGuiStyle3);
			if (this.bolrect1)
			{
				GUI.Box(this.rect1, string.Empty, this.customGuiStyle2);
			}
			else
			{
				GUI.Box(this.rect1, string.Empty, this.customGuiStyle1);
			}
			if (this.bolrect2)
			{
				GUI.Box(this.rect2, string.Empty, this.customGuiStyle2);
			}
			else
			{
				GUI.Box(this.rect2, string.Empty, this.customGuiStyle1);
			}
			if (this.bolrect3)
			{
				GUI.Box(this.rect3, string.Empty, this.customGuiStyle2);
			}
			else
			{
				GUI.Box(this.rect3, string.Empty, this.customGuiStyle1);
			}
			if (this.bolrect4)
			{
				GUI.Box(this.rect4, string.Empty, this.customGuiStyle2);
			}
			else
			{
				GUI.Box(this.rect4, string.Empty, this.customGuiStyle1);
			}
		}
		else
		{
			GUI.Box(this.rect5, string.Empty, this.customGuiStyle3);
			GUI.Box(this.rect1, string.Empty, this.customGuiStyle1);
			GUI.Box(this.rect2, string.Empty, this.customGuiStyle1);
			GUI.Box(this.rect3, string.Empty, this.customGuiStyle1);
			GUI.Box(this.rect4, string.Empty, this.customGuiStyle1);
		}
	}

	public virtual void OnGUI()
	{
	}
}
