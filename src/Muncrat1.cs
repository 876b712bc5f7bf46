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
	Waktu = Waktu - 0.02f;
	
	if(!(Waktu >= 0))
	{
		beraksi();
		Waktu = WaktuMuncrat;
	}
}

public void beraksi()
{
	if(Jumlah == 1)
	{
		GameObject Pelurubuat1 = (GameObject)Instantiate(Peluru,gameObject.transform.position,gameObject.transform.rotation);
		Vector2 posisi1 = beraksi(gameObject.transform.eulerAngles.z + 90);
    	Pelurubuat1.rigidbody2D.AddForce(posisi1);
    	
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

public Vector2 beraksi(float myAngleInDegrees)
{
	float sin = Mathf.Sin(myAngleInDegrees*Mathf.PI/180);
	float cos = Mathf.Cos(myAngleInDegrees*Mathf.PI/180);
	
	Vector2 tOri = Vector2.zero;
	
	//----------------------------
	tOri.y = sin * Tenaga;
	tOri.x = cos * Tenaga;
	
	return tOri;
	
}

public void jikaJumlah2()
	{
		Camera2 suaramuncrat = (Camera2)Camera.main.GetComponent(typeof(Camera2));
    	suaramuncrat.SuaraMuncrat(transform.position);
    	
		Vector2 posisi0 = (Vector2)(gameObject.transform.position + (Vector3)(beraksi(gameObject.transform.eulerAngles.z + 60) / Tenaga));
		GameObject Pelurubuat1 = (GameObject)Instantiate(Peluru,(Vector3)posisi0,gameObject.transform.rotation);
		Vector2 posisi1 = beraksi(gameObject.transform.eulerAngles.z + 60);
    	Pelurubuat1.rigidbody2D.AddForce(posisi1);
    	
    	Vector3 posisi2 = gameObject.transform.position + (Vector3)(beraksi(gameObject.transform.eulerAngles.z + 120) / Tenaga);
		GameObject Pelurubuat2 = (GameObject)Instantiate(Peluru,posisi2,gameObject.transform.rotation);
		Vector2 posisi3 = beraksi(gameObject.transform.eulerAngles.z + 120);
    	Pelurubuat2.rigidbody2D.AddForce(posisi3);
	}
	
	public void jikaJumlah3()
	{
		Camera2 suaramuncrat = (Camera2)Camera.main.GetComponent(typeof(Camera2));
    	suaramuncrat.SuaraMuncrat(transform.position);
    	
		Vector2 posisi0 = (Vector2)(gameObject.transform.position + (Vector3)(beraksi(gameObject.transform.eulerAngles.z + 45) / Tenaga));
		GameObject Pelurubuat1 = (GameObject)Instantiate(Peluru,(Vector3)posisi0,gameObject.transform.rotation);
		Vector2 posisi1 = beraksi(gameObject.transform.eulerAngles.z + 45);
    	Pelurubuat1.rigidbody2D.AddForce(posisi1);
    	
    	Vector3 posisi2 = gameObject.transform.position + (Vector3)(beraksi(gameObject.transform.eulerAngles.z + 135) / Tenaga);
		GameObject Pelurubuat2 = (GameObject)Instantiate(Peluru,posisi2,gameObject.transform.rotation);
		Vector2 posisi3 = beraksi(gameObject.transform.eulerAngles.z + 135);
    	Pelurubuat2.rigidbody2D.AddForce(posisi3);
    
        Vector3 posisi4 = gameObject.transform.position + (Vector3)(beraksi(gameObject.transform.eulerAngles.z + 90) / Tenaga);
		GameObject Pelurubuat3 = (GameObject)Instantiate(Peluru,posisi4,gameObject.transform.rotation);
		Vector2 posisi5 = beraksi(gameObject.transform.eulerAngles.z + 90);
    	Pelurubuat3.rigidbody2D.AddForce(posisi5);
	}
}
