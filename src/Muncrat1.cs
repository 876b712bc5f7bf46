/*
 * Fires Peluru prefabs from this object at a fixed interval, in a pattern chosen by Jumlah, and
 * has the main camera's Camera2 play a sound for each volley. FixedUpdate counts Waktu down and
 * calls beraksi, which spawns one, two or three projectiles. gayaPeluru turns an angle measured
 * from the object's local right into a force of size Tenaga along that direction.
 */
using UnityEngine;

[System.Serializable]
public class Muncrat1 : MonoBehaviour {
public float WaktuMuncrat;
public GameObject Peluru;
public int Tenaga;
public int Jumlah;
public float Waktu;



//Mulai -------------------------------------------------------
public void Start () 
{
	Waktu = WaktuMuncrat;
}

//Ulang-------------------------------------------------------
public void Update () 
{
}

//FIXO---------------------------------------------------------
public void FixedUpdate () 
{
	// Waktu drops by 0.02 per physics step. When it goes below zero, a volley fires and the
	// countdown restarts from WaktuMuncrat, so with WaktuMuncrat 1 a volley fires about every 51
	// steps.
	Waktu = Waktu - 0.02f;
	
	if(!(Waktu >= 0))
	{
		beraksi();
		Waktu = WaktuMuncrat;
	}
}

public void beraksi()
{
	// Any Jumlah other than 1, 2 or 3 fires nothing, though the timer still resets.
	if(Jumlah == 1)
	{
		GameObject Pelurubuat1 = (GameObject)Instantiate(Peluru,gameObject.transform.position,gameObject.transform.rotation);
		// Adding 90 degrees gives the object's local up, so at rotation 0 the single shot goes
		// straight up from the centre.
		Vector2 gaya1 = gayaPeluru(gameObject.transform.eulerAngles.z + 90);
    	Pelurubuat1.rigidbody2D.AddForce(gaya1);
    	
    	// Requires the main camera to carry a Camera2 component.
    	Camera2 suaramuncrat = (Camera2)Camera.main.GetComponent(typeof(Camera2));
    	suaramuncrat.SuaraMuncrat(transform.position);
	}
	
	else if(Jumlah == 2)
	{
		jikaJumlah2();
	}
	
	else if(Jumlah == 3)
	{
		jikaJumlah3();
	}
}

public Vector2 gayaPeluru(float myAngleInDegrees)
{
	// Example: angle 90 with Tenaga 200 gives sin 1 and cos 0, which is a force of (0, 200).
	float sin = Mathf.Sin(myAngleInDegrees*Mathf.PI/180);
	float cos = Mathf.Cos(myAngleInDegrees*Mathf.PI/180);
	
	Vector2 gaya = Vector2.zero;
	
	//----------------------------
	gaya.y = sin * Tenaga;
	gaya.x = cos * Tenaga;
	
	return gaya;
	
}

public void jikaJumlah2()
	{
		Camera2 suaramuncrat = (Camera2)Camera.main.GetComponent(typeof(Camera2));
    	suaramuncrat.SuaraMuncrat(transform.position);
    	
		// Dividing by Tenaga leaves a unit vector, so each projectile starts one unit from the
		// centre along its own direction, and Tenaga must be nonzero. The two shots go 30 degrees
		// either side of local up.
		Vector2 posisi0 = gameObject.transform.position + (Vector3)(gayaPeluru(gameObject.transform.eulerAngles.z + 60) / Tenaga);
		GameObject Pelurubuat1 = (GameObject)Instantiate(Peluru,posisi0,gameObject.transform.rotation);
		Vector2 gaya1 = gayaPeluru(gameObject.transform.eulerAngles.z + 60);
    	Pelurubuat1.rigidbody2D.AddForce(gaya1);
    	
    	Vector3 posisi2 = gameObject.transform.position + (Vector3)(gayaPeluru(gameObject.transform.eulerAngles.z + 120) / Tenaga);
		GameObject Pelurubuat2 = (GameObject)Instantiate(Peluru,posisi2,gameObject.transform.rotation);
		Vector2 gaya2 = gayaPeluru(gameObject.transform.eulerAngles.z + 120);
    	Pelurubuat2.rigidbody2D.AddForce(gaya2);
	}
	
	public void jikaJumlah3()
	{
		Camera2 suaramuncrat = (Camera2)Camera.main.GetComponent(typeof(Camera2));
    	suaramuncrat.SuaraMuncrat(transform.position);
    	
		// Same layout as jikaJumlah2, but the shots go 45 degrees either side of local up, plus a
		// third straight along it.
		Vector2 posisi0 = gameObject.transform.position + (Vector3)(gayaPeluru(gameObject.transform.eulerAngles.z + 45) / Tenaga);
		GameObject Pelurubuat1 = (GameObject)Instantiate(Peluru,posisi0,gameObject.transform.rotation);
		Vector2 gaya1 = gayaPeluru(gameObject.transform.eulerAngles.z + 45);
    	Pelurubuat1.rigidbody2D.AddForce(gaya1);
    	
    	Vector3 posisi2 = gameObject.transform.position + (Vector3)(gayaPeluru(gameObject.transform.eulerAngles.z + 135) / Tenaga);
		GameObject Pelurubuat2 = (GameObject)Instantiate(Peluru,posisi2,gameObject.transform.rotation);
		Vector2 gaya2 = gayaPeluru(gameObject.transform.eulerAngles.z + 135);
    	Pelurubuat2.rigidbody2D.AddForce(gaya2);
    
        Vector3 posisi4 = gameObject.transform.position + (Vector3)(gayaPeluru(gameObject.transform.eulerAngles.z + 90) / Tenaga);
		GameObject Pelurubuat3 = (GameObject)Instantiate(Peluru,posisi4,gameObject.transform.rotation);
		Vector2 gaya3 = gayaPeluru(gameObject.transform.eulerAngles.z + 90);
    	Pelurubuat3.rigidbody2D.AddForce(gaya3);
	}
}
