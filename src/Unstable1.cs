/*
 * A breakable block that counts waktuhancur down each physics step and shatters once it goes below
 * zero. In one step it can lose up to three counts. It loses one while a Player-tagged object
 * touches it, and one while player1's Jaring has jenisjaring 1 and its first ball is jointed to
 * this body. It loses one more when SensorHANCUR is on and a downward ray hits a Player rigidbody.
 * hancurkan plays a sound through Camera2, replaces the block with eight Pecahan fragments,
 * switches jenisjaring from 1 to 2 and destroys the block.
 */
using UnityEngine;

[System.Serializable]
public class Unstable1 : MonoBehaviour {
public bool SensorHANCUR;
public int waktuhancur;
public GameObject Pecahan;
public GameObject player1;
public bool tumbukan;


public void Start()
{
	tumbukan = false;
	// FixedUpdate needs an object named player1 with a Jaring component. When jenisjaring is 1,
	// balls[0] must also carry a DistanceJoint2D.
	player1 = GameObject.Find("player1");
}

public void Update () 
{
}


public void FixedUpdate()
{
	if(tumbukan)
		waktuhancur -- ;
	
	// Jika menggunakan Jaring1
	if(player1.gameObject.GetComponent<Jaring>().jenisjaring == 1)
	{
		GameObject bolaPertama = player1.gameObject.GetComponent<Jaring>().balls[0] as GameObject;
		Rigidbody2D badanTancap = bolaPertama.gameObject.GetComponent<DistanceJoint2D>().connectedBody;
		
		if(badanTancap == gameObject.rigidbody2D)
			waktuhancur -- ;
	}
	
	// kalau sensorHANCUR true
	if(SensorHANCUR)
		{
			float jarakSensor = Pecahan.gameObject.GetComponent<BoxCollider2D>().size.x + 0.05f;
			// The ray starts one fragment width plus 0.05 below the centre along local down, and
			// points further down.
			RaycastHit2D hit = Physics2D.Raycast(transform.position - transform.up * jarakSensor, -transform.up);
			
			// The tag is read from the hit rigidbody, not from the collider.
			if(hit.collider != null && hit.rigidbody != null && hit.rigidbody.tag == "Player")
			{
				waktuhancur -- ;
			}
			
		}
	
	
	if(waktuhancur < 0)
		hancurkan();
}

/// <summary>
/// Rotates the local offset (pX, pY) by the z angle and adds it to the position. At 90 degrees, (1,
/// 0) becomes one unit up.
/// </summary>
public Vector3 posisiafterrotate( float pX , float pY )
{
	float angl = gameObject.transform.eulerAngles.z ;
	float x = pX;
    float y = pY;
	float sin = Mathf.Sin(angl*Mathf.PI/180);
	float cos = Mathf.Cos(angl*Mathf.PI/180);
	
	float yx = (x * cos) - (y * sin);
	float yy = (x * sin) + (y * cos);
	
	Vector3 posisi = gameObject.transform.position;
		posisi.x = posisi.x + yx;
		posisi.y = posisi.y + yy;
	
	return posisi;
}

public void hancurkan()
{
	Camera2 suaraunstable = (Camera2)Camera.main.GetComponent(typeof(Camera2));
	suaraunstable.SuaraUnstable(transform.position);
	
	float lebar = Pecahan.gameObject.GetComponent<BoxCollider2D>().size.x;
	// The fragments form a 4 by 2 grid of fragment-width cells centred on the block. With width
	// 0.5 the x offsets are -0.75, -0.25, 0.25 and 0.75, and the y offsets are 0.25 and -0.25.
	// Only the top row is pushed, by a world-up force.
	Vector3 posisi1 = posisiafterrotate(-lebar*1.5f,lebar*0.5f);
	
		GameObject pecahan1 = (GameObject)Instantiate ( Pecahan , posisi1, gameObject.transform.rotation );
		pecahan1.rigidbody2D.AddForce(new Vector2(0,100));
	
	Vector3 posisi2 = posisiafterrotate(-lebar*0.5f,lebar*0.5f);
		GameObject pecahan2 = (GameObject)Instantiate ( Pecahan , posisi2 , gameObject.transform.rotation );
		pecahan2.rigidbody2D.AddForce(new Vector2(0,100));
	
	Vector3 posisi3 = posisiafterrotate(+lebar*0.5f,lebar*0.5f);	
		GameObject pecahan3 = (GameObject)Instantiate ( Pecahan , posisi3 , gameObject.transform.rotation );
		pecahan3.rigidbody2D.AddForce(new Vector2(0,100));
	
	Vector3 posisi4 = posisiafterrotate(+lebar*1.5f,lebar*0.5f);
		GameObject pecahan4 = (GameObject)Instantiate ( Pecahan , posisi4 , gameObject.transform.rotation );
		pecahan4.rigidbody2D.AddForce(new Vector2(0,100));
	
	
	
	
	Vector3 posisi5 = posisiafterrotate(-lebar*1.5f,-lebar*0.5f);
		Instantiate ( Pecahan , posisi5 , gameObject.transform.rotation );
	
	Vector3 posisi6 = posisiafterrotate(-lebar*0.5f,-lebar*0.5f);
		Instantiate ( Pecahan , posisi6 , gameObject.transform.rotation );
		
	Vector3 posisi7 = posisiafterrotate(lebar*0.5f,-lebar*0.5f);
		Instantiate ( Pecahan , posisi7 , gameObject.transform.rotation );
		
	Vector3 posisi8 = posisiafterrotate(lebar*1.5f,-lebar*0.5f);
		Instantiate ( Pecahan , posisi8 , gameObject.transform.rotation );
		
	
		
	
	
		
		
	// Merubah status pada Jaring1
	if(player1.gameObject.GetComponent<Jaring>().jenisjaring == 1)
		{
			player1.gameObject.GetComponent<Jaring>().jenisjaring = 2;
		}
	
	
	// menghancurkan diri
	Destroy(gameObject);
}


public void OnCollisionEnter2D(Collision2D coll)
{
	if(coll.gameObject.tag == "Player")
			tumbukan = true;
}

public void OnCollisionStay2D(Collision2D coll)
{
	if(coll.gameObject.tag == "Player")
			tumbukan = true;
}

public void OnCollisionExit2D(Collision2D coll)
{
	// Enter and Stay both set the flag, so if another Player contact remains after an exit, the
	// flag is set again on the next Stay.
	if(coll.gameObject.tag == "Player")
			tumbukan = false;
}
}
