/*
 * Makes the sprite pulse by moving its alpha between about 0.1 and 1 in steps of bbb each physics
 * step, turning back at each bound.
 */
using UnityEngine;

[System.Serializable]
public class Blink : MonoBehaviour {
	public float aaa;
	public float bbb;
	public void Start() {
		Color warna = ((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).color;
		warna.a = 1;
		((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).color = warna;
		aaa = 0.9f;
		bbb = 0.03f;
	}
	
	public void FixedUpdate() {
		aaa += bbb;
		// The sign flips after the step, so alpha can pass a bound by less than one step: from
		// 0.99 it becomes 1.02 before heading down.
		if (aaa >= 1 || aaa <= 0.1f) bbb = -bbb;
		Color warna = ((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).color;
		warna.a = aaa;
		((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).color = warna;
	}
	
	public void Update() {
	}
}
