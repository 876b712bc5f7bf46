/*
 * Marks the level as won when a Player-tagged object touches this object, by setting
 * GameOver.TimeMenang on player1 to 100 if it is still 0.
 */
using UnityEngine;

[System.Serializable]
public class Finish : MonoBehaviour {
	public GameObject Lakon;
	public void Start() {
		Lakon = GameObject.Find("player1");
	}
	
	public void Update() {
	}
	
	public void OnCollisionEnter2D(Collision2D coll) {
		if (coll.gameObject.tag == "Player") {
			if (((GameOver)Lakon.gameObject.GetComponent(typeof(GameOver))).TimeMenang == 0) ((GameOver)Lakon.gameObject.GetComponent(typeof(GameOver))).TimeMenang = 100;
			// Destroying this object keeps the win from being set a second time.
			Destroy(gameObject);
		}
	}
}
