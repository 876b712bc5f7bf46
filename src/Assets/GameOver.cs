/*
 * Watches collision flags on parts referenced by the sibling Motor component. On the first ground
 * or stake contact it starts a 100-step countdown and disables hinge joints so those parts come
 * loose. FixedUpdate runs the TimeMenang countdown first and pauses TimeGameOver while TimeMenang
 * is above zero. Whichever counter reaches zero sets its flag (Menang or bb) and sets
 * Time.timeScale to 0. ceksemua is true only while both counters are zero and neither flag is set.
 */
using System;
using UnityEngine;

[Serializable]
public class GameOver : MonoBehaviour
{
	/// <summary>
	/// Becomes true when the TimeGameOver countdown expires; only Start clears it.
	/// </summary>
	public bool bb;
	public bool Menang;
	public int TimeGameOver;
	public int TimeMenang;

	public virtual void Start ()
	{
		bb = false;
		Menang = false;
		TimeGameOver = 0;
		TimeMenang = 0;
	}

	public virtual bool ceksemua ()
	{
		return TimeGameOver == 0 && TimeMenang == 0 && !bb && !Menang;
	}

	public virtual void Update ()
	{
		if (
			((TumbukanBadan1)((Motor)gameObject.GetComponent (typeof(Motor))).badan.
				gameObject.GetComponent (typeof(TumbukanBadan1))).TumbukanTanah ||
			((TumbukanBadan2)((Motor)gameObject.GetComponent (typeof(Motor))).badan2.
				gameObject.GetComponent (typeof(TumbukanBadan2))).TumbukanTanah ||
			((TumbukanKepala1)((Motor)gameObject.GetComponent (typeof(Motor))).kepala.
				gameObject.GetComponent (typeof(TumbukanKepala1))).TumbukanTanah ||
			((TumbukanKepala2)((Motor)gameObject.GetComponent (typeof(Motor))).kepala2.
				gameObject.GetComponent (typeof(TumbukanKepala2))).TumbukanTanah) {
			// A zero counter means no countdown is running, so later frames with the flag still
			// set neither restart the timer nor touch the joints again.
			if (TimeGameOver == 0) {
				TimeGameOver = 100;
				animasigameover1 ();
			}
		}
		if (
			((TumbukanBadan1)((Motor)gameObject.GetComponent (typeof(Motor))).badan.
				gameObject.GetComponent (typeof(TumbukanBadan1))).TumbukanPasak ||
			((TumbukanBadan2)((Motor)gameObject.GetComponent (typeof(Motor))).badan2.
				gameObject.GetComponent (typeof(TumbukanBadan2))).TumbukanPasak ||
			((TumbukanBan2)((Motor)gameObject.GetComponent (typeof(Motor))).roda_belakang.gameObject.
				GetComponent (typeof(TumbukanBan2))).TumbukanPasak ||
			((TumbukanBan1)((Motor)gameObject.GetComponent (typeof(Motor))).roda_depan.gameObject.
				GetComponent (typeof(TumbukanBan1))).TumbukanPasak ||
			((TumbukanKepala1)((Motor)gameObject.GetComponent (typeof(Motor))).kepala.
				gameObject.GetComponent (typeof(TumbukanKepala1))).TumbukanPasak ||
			((TumbukanKepala2)((Motor)gameObject.GetComponent (typeof(Motor))).kepala2.
				gameObject.GetComponent (typeof(TumbukanKepala2))).TumbukanPasak) {
			// Stake contact also checks both wheels and releases extra joints; it is skipped if a
			// ground hit already started the countdown.
			if (TimeGameOver == 0) {
				TimeGameOver = 100;
				animasigameover2 ();
				animasigameover1 ();
			}
		}
	}

	public virtual void FixedUpdate ()
	{
		// With TimeGameOver at 100, it reaches zero after 100 physics steps, which is 2 seconds at
		// a 0.02 s fixed step.
		if (TimeMenang > 0) {
			TimeMenang--;
			if (TimeMenang < 1) {
				Menang = true;
				// With timeScale at 0, FixedUpdate stops being called, so both counters stay where
				// they are.
				Time.timeScale = 0f;
			}
		} else {
			if (TimeGameOver > 0) {
				TimeGameOver--;
				if (TimeGameOver < 1) {
					bb = true;
					Time.timeScale = 0f;
				}
			}
		}
	}

	public virtual void animasigameover1 ()
	{
		// hadapkanan chooses between the tangan/sepatu pair and the tangan2/sepatu2 pair.
		if (((Motor)gameObject.GetComponent (typeof(Motor))).hadapkanan) {
			((HingeJoint2D)((Motor)gameObject.GetComponent (typeof(Motor))).tangan.
				gameObject.GetComponent (typeof(HingeJoint2D))).enabled = false;
			((HingeJoint2D)((Motor)gameObject.GetComponent (typeof(Motor))).sepatu.
				gameObject.GetComponent (typeof(HingeJoint2D))).enabled = false;
		} else {
			((HingeJoint2D)((Motor)gameObject.GetComponent (typeof(Motor))).tangan2.
				gameObject.GetComponent (typeof(HingeJoint2D))).enabled = false;
			((HingeJoint2D)((Motor)gameObject.GetComponent (typeof(Motor))).sepatu2.
				gameObject.GetComponent (typeof(HingeJoint2D))).enabled = false;
		}
	}

	public virtual void animasigameover2 ()
	{
		((HingeJoint2D)((Motor)gameObject.GetComponent (typeof(Motor))).xxxbelakang.
			gameObject.GetComponent (typeof(HingeJoint2D))).enabled = false;
		((HingeJoint2D)((Motor)gameObject.GetComponent (typeof(Motor))).xxxdepan.
			gameObject.GetComponent (typeof(HingeJoint2D))).enabled = false;
	}
}
