/*
 * Moves a body back and forth between its starting point and TempatTujuan at speed Kecepatan.
 * Start fixes the box spanned by the two points, a direction sign per axis and how the speed
 * splits between x and y. When the body has passed a corner of the box, Update clamps it back to
 * that corner and reverses both signs. FixedUpdate then hands the resulting velocity to the
 * Rigidbody2D.
 */
using UnityEngine;

[System.Serializable]
public class Translasi2Arah : MonoBehaviour {
	public Transform TempatTujuan;
	public float Kecepatan;
	public Vector2 KecepatanVector = Vector2.zero;
	public Vector2 KecepatanVectorBit = Vector2.zero;
	public Vector2 PosisiAwal = Vector2.zero;
	public Vector2 selisih;
	public float kecepatanX;
	public float kecepatanY;
	public Vector2 bawah_kiri = Vector2.zero;
	public Vector2 atas_kanan = Vector2.zero;
	public void Start() {
		// Start reads both positions only once, so moving TempatTujuan later does not change the
		// path.
		PosisiAwal = transform.position;
		if (transform.position.x > TempatTujuan.transform.position.x) {
			KecepatanVectorBit.x = -1;
			bawah_kiri.x = TempatTujuan.transform.position.x;
			atas_kanan.x = transform.position.x;
		} else if (transform.position.x <= TempatTujuan.transform.position.x) {
			KecepatanVectorBit.x = 1;
			bawah_kiri.x = transform.position.x;
			atas_kanan.x = TempatTujuan.transform.position.x;
		}
		if (transform.position.y > TempatTujuan.transform.position.y) {
			KecepatanVectorBit.y = -1;
			bawah_kiri.y = TempatTujuan.transform.position.y;
			atas_kanan.y = transform.position.y;
		} else if (transform.position.y <= TempatTujuan.transform.position.y) {
			KecepatanVectorBit.y = 1;
			bawah_kiri.y = transform.position.y;
			atas_kanan.y = TempatTujuan.transform.position.y;
		}
		Vector2 tujuan = TempatTujuan.transform.position;
		selisih = tujuan - PosisiAwal;
		// Only the slope is used here and the signs are dropped below, because direction comes
		// from KecepatanVectorBit. From (0, 0) to (4, 3) with Kecepatan 5, atan(0.75) gives cos
		// 0.8 and sin 0.6, so the speeds are 4 and 3.
		float sudut = Mathf.Atan(selisih.y / selisih.x);
		kecepatanX = Mathf.Cos(sudut) * Kecepatan;
		kecepatanY = Mathf.Sin(sudut) * Kecepatan;
		kecepatanX = Mathf.Abs(kecepatanX);
		kecepatanY = Mathf.Abs(kecepatanY);
		print("jarak="+selisih.magnitude);
	}
	
	public void Update() {
		// An axis with zero span counts as already passed, so a purely horizontal path turns back
		// as soon as x leaves the box. Otherwise both axes must be past a bound at the same time,
		// meaning the body has to reach a corner.
		if ((transform.position.x > atas_kanan.x || bawah_kiri.x == atas_kanan.x) && (transform.position.y > atas_kanan.y || bawah_kiri.y == atas_kanan.y)) {
			{
				Vector3 posisi = transform.position;
				posisi.x = atas_kanan.x;
				transform.position = posisi;
			}
			{
				Vector3 posisi = transform.position;
				posisi.y = atas_kanan.y;
				transform.position = posisi;
			}
			// Both signs flip together, so the body retraces the same line.
			KecepatanVectorBit.x = -KecepatanVectorBit.x;
			KecepatanVectorBit.y = -KecepatanVectorBit.y;
		} else if ((transform.position.x < bawah_kiri.x || bawah_kiri.x == atas_kanan.x) && (transform.position.y < bawah_kiri.y || bawah_kiri.y == atas_kanan.y)) {
			{
				Vector3 posisi = transform.position;
				posisi.x = bawah_kiri.x;
				transform.position = posisi;
			}
			{
				Vector3 posisi = transform.position;
				posisi.y = bawah_kiri.y;
				transform.position = posisi;
			}
			KecepatanVectorBit.x = -KecepatanVectorBit.x;
			KecepatanVectorBit.y = -KecepatanVectorBit.y;
		} else if ((transform.position.x < bawah_kiri.x || bawah_kiri.x == atas_kanan.x) && (transform.position.y > atas_kanan.y || bawah_kiri.y == atas_kanan.y)) {
			{
				Vector3 posisi = transform.position;
				posisi.x = bawah_kiri.x;
				transform.position = posisi;
			}
			{
				Vector3 posisi = transform.position;
				posisi.y = atas_kanan.y;
				transform.position = posisi;
			}
			KecepatanVectorBit.x = -KecepatanVectorBit.x;
			KecepatanVectorBit.y = -KecepatanVectorBit.y;
		} else if ((transform.position.x > atas_kanan.x || bawah_kiri.x == atas_kanan.x) && (transform.position.y < bawah_kiri.y || bawah_kiri.y == atas_kanan.y)) {
			{
				Vector3 posisi = transform.position;
				posisi.x = atas_kanan.x;
				transform.position = posisi;
			}
			{
				Vector3 posisi = transform.position;
				posisi.y = bawah_kiri.y;
				transform.position = posisi;
			}
			KecepatanVectorBit.x = -KecepatanVectorBit.x;
			KecepatanVectorBit.y = -KecepatanVectorBit.y;
		}
		// The vector is rebuilt every frame from the fixed speeds and the current signs, and
		// FixedUpdate only copies it.
		KecepatanVector = new Vector2(kecepatanX * KecepatanVectorBit.x, kecepatanY * KecepatanVectorBit.y);
	}
	
	public void FixedUpdate() {
		// The velocity is set outright each physics step, replacing whatever velocity the body had
		// before.
		gameObject.rigidbody2D.velocity = KecepatanVector;
	}
}
