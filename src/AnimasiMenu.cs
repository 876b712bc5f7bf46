/*
 * Counts physics steps and drives the Jaring component on the same object: pencetspasi once, then
 * pencetkiri every 50 steps.
 */
using UnityEngine;

[System.Serializable]
public class AnimasiMenu : MonoBehaviour {

public bool awal;
public int awal2;

public void Start () 
{
	awal = false;
	awal2 = 0;
}

public void Update () 
{
}


public void FixedUpdate()
{
	awal2 ++ ;
		// This is first true on step 6, and awal blocks any later repeat.
		if(awal2 > 5 && !awal)
			{
				gameObject.GetComponent<Jaring>().pencetspasi();
				awal = true;
			}
		
		if(awal2 % 50 == 0)
			{
				gameObject.GetComponent<Jaring>().pencetkiri();
			}
}
}
