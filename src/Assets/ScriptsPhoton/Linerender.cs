/*
 * Draws the net line through the balls held in the player's Jaring list, ending at a point in
 * front of the motor body. Each frame it sizes the LineRenderer to the ball count plus two: one
 * start point, one vertex per ball and one end point. When there are no balls, it sets the vertex
 * count to zero.
 */
using UnityEngine;

[System.Serializable]
public class Linerender : MonoBehaviour {
	public GameObject player;
	public void Start() {
	}
	
	public void Update() {
		if (((Jaring)player.gameObject.GetComponent(typeof(Jaring))).balls.Count > 0) {
			var garis = (LineRenderer)GetComponent(typeof(LineRenderer));
			int jumlahBola = ((Jaring)player.gameObject.GetComponent(typeof(Jaring))).balls.Count;
			garis.SetWidth(0.06f, 0.06f);
			garis.SetColors(Color.black, Color.black);
			garis.SetVertexCount(jumlahBola + 2);
			// For n balls the vertices are laid out like this: 0 is the start, 1 to n are balls[0]
			// to balls[n-1], and n+1 is the end point at the motor.
			for (int i = 0; i < jumlahBola + 2; i++) {
				if (i == jumlahBola + 1) {
					var offsetAtas = Vector3.zero;
					var posisiAwalJaring = Vector3.zero;
					var arahJaring = Vector3.zero;
					if (((Motor)player.gameObject.GetComponent(typeof(Motor))).hadapkanan) {
						posisiAwalJaring = ((Motor)player.gameObject.GetComponent(typeof(Motor))).body_motor.transform.position;
						// The end point is 0.5 ahead of the body on the side it faces and 0.26
						// above it, measured along the body's own rotated axes.
						arahJaring = ((Motor)player.gameObject.GetComponent(typeof(Motor))).body_motor.transform.right * 0.5f;
						offsetAtas = ((Motor)player.gameObject.GetComponent(typeof(Motor))).body_motor.transform.up * 0.26f;
					} else {
						posisiAwalJaring = ((Motor)player.gameObject.GetComponent(typeof(Motor))).body_motor.transform.position;
						arahJaring = -((Motor)player.gameObject.GetComponent(typeof(Motor))).body_motor.transform.right * 0.5f;
						offsetAtas = ((Motor)player.gameObject.GetComponent(typeof(Motor))).body_motor.transform.up * 0.26f;
					}
					garis.SetPosition(i, posisiAwalJaring + arahJaring + offsetAtas);
				} else {
					if (i == 0) {
						if (((Jaring)player.gameObject.GetComponent(typeof(Jaring))).jenisjaring == 1) {
							var bolaPertama = ((Jaring)player.gameObject.GetComponent(typeof(Jaring))).balls[i] as GameObject;
							// For net type 1 the start is the point the first ball's joint is
							// fixed to: the connected anchor is rotated by the connected body's z
							// angle and added to that body's position.
							var titikTancap = ((DistanceJoint2D)bolaPertama.gameObject.GetComponent(typeof(DistanceJoint2D))).connectedBody.transform.position;
							var sudut = ((DistanceJoint2D)bolaPertama.gameObject.GetComponent(typeof(DistanceJoint2D))).connectedBody.transform.eulerAngles.z;
							var anchorX = ((DistanceJoint2D)bolaPertama.gameObject.GetComponent(typeof(DistanceJoint2D))).connectedAnchor.x;
							var anchorY = ((DistanceJoint2D)bolaPertama.gameObject.GetComponent(typeof(DistanceJoint2D))).connectedAnchor.y;
							float sinus = Mathf.Sin(sudut * Mathf.PI / 180);
							float cosinus = Mathf.Cos(sudut * Mathf.PI / 180);
							// This is a 2D rotation: anchor (1, 0) on a body turned 90 degrees
							// gives sin 1 and cos 0, so the offset is (0, 1).
							float geserX = anchorX * cosinus - anchorY * sinus;
							float geserY = anchorX * sinus + anchorY * cosinus;
							titikTancap.x = titikTancap.x + geserX;
							titikTancap.y = titikTancap.y + geserY;
							garis.SetPosition(i, titikTancap);
						} else if (((Jaring)player.gameObject.GetComponent(typeof(Jaring))).jenisjaring == 2) {
							// For net type 2 the start is the first ball itself, which also fills
							// vertex 1, so the first segment has zero length.
							var bola = ((Jaring)player.gameObject.GetComponent(typeof(Jaring))).balls[i] as GameObject;
							garis.SetPosition(i, bola.transform.position);
						}
					} else {
						var bola = ((Jaring)player.gameObject.GetComponent(typeof(Jaring))).balls[i - 1] as GameObject;
						garis.SetPosition(i, bola.transform.position);
					}
				}
			}
		} else {
			var garis = (LineRenderer)GetComponent(typeof(LineRenderer));
			garis.SetVertexCount(0);
		}
	}
}
