using UnityEngine;

[System.Serializable]
public class Blink : MonoBehaviour {
	public float aaa;
	public float bbb;
	public void Start() {
		int a = 1;
		Color b = ((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).color;
		b.a = a;
		((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).color = b;
		aaa = 0.9f;
		bbb = 0.03f;
	}
	
	public void FixedUpdate() {
		aaa += bbb;
		if (aaa >= 1 || aaa <= 0.1f) bbb = -bbb;
		float c = aaa;
		Color d = ((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).color;
		d.a = c;
		((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).color = d;
	}
	
	public void Update() {
	}
}
