using UnityEngine;

[System.Serializable]
public class Linerender : MonoBehaviour {
	public GameObject player;
	public void Start() {
	}
	
	public void Update() {
		if (((Jaring)player.gameObject.GetComponent(typeof(Jaring))).balls.Count > 0) {
			var a = (LineRenderer)GetComponent(typeof(LineRenderer));
			int b = ((Jaring)player.gameObject.GetComponent(typeof(Jaring))).balls.Count;
			a.SetWidth(0.06f, 0.06f);
			a.SetColors(Color.black, Color.black);
			a.SetVertexCount(b + 2);
			for (int i = 0; i < b + 2; i++) {
				if (i == b + 1) {
					var e = Vector3.zero;
					var f = Vector3.zero;
					var g = Vector3.zero;
					if (((Motor)player.gameObject.GetComponent(typeof(Motor))).hadapkanan) {
						f = ((Motor)player.gameObject.GetComponent(typeof(Motor))).body_motor.transform.position;
						g = ((Motor)player.gameObject.GetComponent(typeof(Motor))).body_motor.transform.right * 0.5f;
						e = ((Motor)player.gameObject.GetComponent(typeof(Motor))).body_motor.transform.up * 0.26f;
					} else {
						f = ((Motor)player.gameObject.GetComponent(typeof(Motor))).body_motor.transform.position;
						g = -((Motor)player.gameObject.GetComponent(typeof(Motor))).body_motor.transform.right * 0.5f;
						e = ((Motor)player.gameObject.GetComponent(typeof(Motor))).body_motor.transform.up * 0.26f;
					}
					var h = f + g + e;
					a.SetPosition(i, h);
				} else {
					if (i == 0) {
						if (((Jaring)player.gameObject.GetComponent(typeof(Jaring))).jenisjaring == 1) {
							var i2 = ((Jaring)player.gameObject.GetComponent(typeof(Jaring))).posisitancap;
							var i1 = ((Jaring)player.gameObject.GetComponent(typeof(Jaring))).balls[i] as GameObject;
							var j = ((DistanceJoint2D)i1.gameObject.GetComponent(typeof(DistanceJoint2D))).connectedBody.transform.position;
							var k = ((DistanceJoint2D)i1.gameObject.GetComponent(typeof(DistanceJoint2D))).connectedBody.transform.eulerAngles.z;
							var l = ((DistanceJoint2D)i1.gameObject.GetComponent(typeof(DistanceJoint2D))).connectedAnchor.x;
							var m = ((DistanceJoint2D)i1.gameObject.GetComponent(typeof(DistanceJoint2D))).connectedAnchor.y;
							float n = Mathf.Sin(k * Mathf.PI / 180);
							float o = Mathf.Cos(k * Mathf.PI / 180);
							float p = l * o - m * n;
							float q = l * n + m * o;
							j.x = j.x + p;
							j.y = j.y + q;
							a.SetPosition(i, j);
						} else if (((Jaring)player.gameObject.GetComponent(typeof(Jaring))).jenisjaring == 2) {
							var r = ((Jaring)player.gameObject.GetComponent(typeof(Jaring))).balls[i] as GameObject;
							var s = r.transform.position;
							a.SetPosition(i, s);
						}
					} else {
						var t = ((Jaring)player.gameObject.GetComponent(typeof(Jaring))).balls[i - 1] as GameObject;
						var u = t.transform.position;
						a.SetPosition(i, u);
					}
				}
			}
		} else {
			var v = (LineRenderer)GetComponent(typeof(LineRenderer));
			v.SetVertexCount(0);
		}
	}
}
