/*
 * Pushes the player along this object's right-hand direction while the player is in front of it
 * and closer than jarak. Each physics step casts a ray and checks what it hits. If it is the
 * player within range, the same force goes to every body part listed on player1's Motor component.
 * Update only draws the ray in the editor view, and bantuan lets the matching sound play once per
 * approach.
 */
using UnityEngine;

[System.Serializable]
public class Akselerasi : MonoBehaviour {
	public float jarak;
	public float dorongan;
	public GameObject player1;
	public bool bantuan;
	public void Start() {
		player1 = GameObject.Find("player1");
		bantuan = false;
	}
	
	public void Update() {
		// TransformDirection turns local right into world space, so the red line has length jarak
		// and marks the zone in which FixedUpdate pushes.
		Vector3 forward = transform.TransformDirection(Vector2.right) * jarak;
		Debug.DrawRay(gameObject.transform.position, forward, Color.red);
	}
	
	public void FixedUpdate() {
		// The ray has no length limit, and range is checked afterwards from the hit point. Only
		// the first collider along the ray counts, so anything between this object and the player
		// blocks the push.
		var hit = Physics2D.Raycast(gameObject.transform.position, gameObject.transform.right);
		if (hit.rigidbody != null && hit.rigidbody.tag == "Player") {
			float dist = Vector2.Distance(hit.point, gameObject.transform.position);
			// The player must be strictly closer than jarak: with jarak 3, a hit at 2.5 pushes and
			// a hit at 3.0 does not.
			if (!(dist >= jarak)) {
				// The force is dorongan along right, added every physics step while in range to
				// each part below.
				Vector3 gaya = gameObject.transform.right * dorongan;
				// bantuan is set after the first sound and cleared only when the ray hits the
				// player at or beyond jarak, so a ray that hits nothing or another body leaves it
				// set.
				if (!bantuan) {
					((Camera2)Camera.main.GetComponent(typeof(Camera2))).SuaraAkselerasi(transform.position);
					bantuan = true;
				}
				((Motor)player1.gameObject.GetComponent(typeof(Motor))).badan.gameObject.rigidbody2D.AddForce(gaya);
				((Motor)player1.gameObject.GetComponent(typeof(Motor))).betis.gameObject.rigidbody2D.AddForce(gaya);
				((Motor)player1.gameObject.GetComponent(typeof(Motor))).body_motor.gameObject.rigidbody2D.AddForce(gaya);
				((Motor)player1.gameObject.GetComponent(typeof(Motor))).kepala.gameObject.rigidbody2D.AddForce(gaya);
				((Motor)player1.gameObject.GetComponent(typeof(Motor))).paha.gameObject.rigidbody2D.AddForce(gaya);
				((Motor)player1.gameObject.GetComponent(typeof(Motor))).pundak.gameObject.rigidbody2D.AddForce(gaya);
				((Motor)player1.gameObject.GetComponent(typeof(Motor))).roda_belakang.gameObject.rigidbody2D.AddForce(gaya);
				((Motor)player1.gameObject.GetComponent(typeof(Motor))).roda_depan.gameObject.rigidbody2D.AddForce(gaya);
				((Motor)player1.gameObject.GetComponent(typeof(Motor))).sepatu.gameObject.rigidbody2D.AddForce(gaya);
				((Motor)player1.gameObject.GetComponent(typeof(Motor))).tangan.gameObject.rigidbody2D.AddForce(gaya);
				((Motor)player1.gameObject.GetComponent(typeof(Motor))).xxxbelakang.gameObject.rigidbody2D.AddForce(gaya);
				((Motor)player1.gameObject.GetComponent(typeof(Motor))).xxxdepan.gameObject.rigidbody2D.AddForce(gaya);
				((Motor)player1.gameObject.GetComponent(typeof(Motor))).badan2.gameObject.rigidbody2D.AddForce(gaya);
				((Motor)player1.gameObject.GetComponent(typeof(Motor))).betis2.gameObject.rigidbody2D.AddForce(gaya);
				((Motor)player1.gameObject.GetComponent(typeof(Motor))).kepala2.gameObject.rigidbody2D.AddForce(gaya);
				((Motor)player1.gameObject.GetComponent(typeof(Motor))).paha2.gameObject.rigidbody2D.AddForce(gaya);
				((Motor)player1.gameObject.GetComponent(typeof(Motor))).pundak2.gameObject.rigidbody2D.AddForce(gaya);
				((Motor)player1.gameObject.GetComponent(typeof(Motor))).sepatu2.gameObject.rigidbody2D.AddForce(gaya);
				((Motor)player1.gameObject.GetComponent(typeof(Motor))).tangan2.gameObject.rigidbody2D.AddForce(gaya);
			} else bantuan = false;
		}
	}
}
