/*
 * Spins this object's Rigidbody2D at a constant angular speed.
 */
using UnityEngine;

[System.Serializable]
public class Rotasi : MonoBehaviour {
	public float KecepatanSudut;
	public void Start() {
	}
	
	public void Update() {
	}
	
	public void FixedUpdate() {
		// Reset every physics step, so outside torque never changes the spin for long.
		gameObject.rigidbody2D.angularVelocity = KecepatanSudut;
	}
}
