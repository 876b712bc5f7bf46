/*
 * Counts waktu down on each contact-stay callback with objects tagged tanah or pasak, and destroys
 * this object once waktu drops below zero.
 */
using UnityEngine;

[System.Serializable]
public class Muncrat2 : MonoBehaviour {
public int waktu;



public void Start () 
{
}

public void Update () 
{
}

public void OnCollisionStay2D(Collision2D coll)
{
	if(coll.gameObject.tag == "tanah" || coll.gameObject.tag == "pasak")
	{
		waktu -- ;
		if(waktu < 0)
			Destroy(gameObject);
	}
	
	
}
}
