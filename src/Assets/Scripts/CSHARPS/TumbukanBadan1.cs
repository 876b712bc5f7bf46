/*
 * Reports whether this 2D collider is touching objects tagged "tanah" or "pasak", through two
 * public flags for other components to poll. Enter and Stay set a flag, and Exit clears it, even
 * if another object with the same tag is still in contact.
 */
using System;
using UnityEngine;

[Serializable]
public class TumbukanBadan1 : MonoBehaviour
{
	public bool TumbukanTanah;

	public bool TumbukanPasak;

	public virtual void Start()
	{
		this.TumbukanTanah = false;
		this.TumbukanPasak = false;
	}

	public virtual void Update()
	{
	}

	public virtual void OnCollisionEnter2D(Collision2D coll)
	{
		if (coll.gameObject.tag == "tanah")
		{
			this.TumbukanTanah = true;
		}
		if (coll.gameObject.tag == "pasak")
		{
			this.TumbukanPasak = true;
		}
	}

	public virtual void OnCollisionStay2D(Collision2D coll)
	{
		// Setting the flag again here restores it on the next physics step after one of several
		// same-tagged contacts exits.
		if (coll.gameObject.tag == "tanah")
		{
			this.TumbukanTanah = true;
		}
		if (coll.gameObject.tag == "pasak")
		{
			this.TumbukanPasak = true;
		}
	}

	public virtual void OnCollisionExit2D(Collision2D coll)
	{
		if (coll.gameObject.tag == "tanah")
		{
			this.TumbukanTanah = false;
		}
		if (coll.gameObject.tag == "pasak")
		{
			this.TumbukanPasak = false;
		}
	}
}
