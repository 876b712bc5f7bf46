/*
 * Slides the object back and forth along x, reversing direction whenever x leaves the range -104
 * to -82.
 */
using UnityEngine;

[System.Serializable]
public class AnimasiAwan : MonoBehaviour {

public float kecepatan;

public void Start () 
{
	// Overrides any Inspector value, so each frame moves 0.005 units.
	kecepatan = 0.005f;
}

public void Update () {
	Vector3 posisi = gameObject.transform.position;
	posisi.x = gameObject.transform.position.x + kecepatan;
	gameObject.transform.position = posisi;
	if (!(gameObject.transform.position.x >= -104))
			kecepatan = -kecepatan;
	if (!(gameObject.transform.position.x <= -82))
			kecepatan = -kecepatan;
}
}
