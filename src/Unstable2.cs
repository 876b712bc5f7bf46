/*
 * Counts waktuhancur down once per physics step and destroys this object on step waktuhancur + 1.
 */
using UnityEngine;

[System.Serializable]
public class Unstable2 : MonoBehaviour {
public int waktuhancur;



public void Start () 
{
}

public void Update () 
{
}


public void FixedUpdate()
{
	waktuhancur -- ;
	
	if(waktuhancur < 0)
		Destroy(gameObject);
}
}
