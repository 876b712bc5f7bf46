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
		GameObject tb1 = player1.gameObject.GetComponent<Jaring>().balls[0] as GameObject;
		Rigidbody2D tb2 = tb1.gameObject.GetComponent<DistanceJoint2D>().connectedBody;
		
		if(tb2 == gameObject.rigidbody2D)
			waktuhancur -- ;
	}
	
	// kalau sensorHANCUR true
	if(SensorHANCUR)
		{
			float tb3 = Pecahan.gameObject.GetComponent<BoxCollider2D>().size.x + 0.05f;
			RaycastHit2D hit = Physics2D.Raycast((Vector2)(transform.position - transform.up * tb3), (Vector2)(-transform.up));
			
			if(hit.collider != null && hit.rigidbody != null && hit.rigidbody.tag == "Player")
			{
				waktuhancur -- ;
			}
			
		}
	
	
	if(waktuhancur < 0)
		hancurkan();
}

public Vector3 posisiafterrotate( float pX , float pY )
{
	float angl = gameObject.transform.eulerAngles.z ;
	float x = pX;
    float y = pY;
	float sin = Mathf.Sin(angl*Mathf.PI/180);
	float cos = Mathf.Cos(angl*Mathf.PI/180);
	
	float yx = (x * cos) - (y * sin);
	float yy = (x * sin) + (y * cos);
	
	Vector3 tOri = gameObject.transform.position;
		tOri.x = tOri.x + yx;
		tOri.y = tOri.y + yy;
	
	return tOri;
}

public void hancurkan()
{
	Camera2 suaraunstable = (Camera2)Camera.main.GetComponent(typeof(Camera2));
	suaraunstable.SuaraUnstable(transform.position);
	
	float tmpj = Pecahan.gameObject.GetComponent<BoxCollider2D>().size.x;
	Vector3 tmpjx = posisiafterrotate(-tmpj*1.5f,tmpj*0.5f);
	
		GameObject apc1 = (GameObject)Instantiate ( Pecahan , tmpjx, gameObject.transform.rotation );
		apc1.rigidbody2D.AddForce(new Vector2(0,100));
	
	Vector3 tpmjy = posisiafterrotate(-tmpj*0.5f,tmpj*0.5f);
		GameObject apc2 = (GameObject)Instantiate ( Pecahan , tpmjy , gameObject.transform.rotation );
		apc2.rigidbody2D.AddForce(new Vector2(0,100));
	
	Vector3 tmpjsx = posisiafterrotate(+tmpj*0.5f,tmpj*0.5f);	
		GameObject apc3 = (GameObject)Instantiate ( Pecahan , tmpjsx , gameObject.transform.rotation );
		apc3.rigidbody2D.AddForce(new Vector2(0,100));
	
	Vector3 tmpja = posisiafterrotate(+tmpj*1.5f,tmpj*0.5f);
		GameObject apc4 = (GameObject)Instantiate ( Pecahan , tmpja , gameObject.transform.rotation );
		apc4.rigidbody2D.AddForce(new Vector2(0,100));
	
	
	
	
	Vector3 tmpJ2 = posisiafterrotate(-tmpj*1.5f,-tmpj*0.5f);
		GameObject apc5 = (GameObject)Instantiate ( Pecahan , tmpJ2 , gameObject.transform.rotation );
	
	Vector3 tmpJ3 = posisiafterrotate(-tmpj*0.5f,-tmpj*0.5f);
		GameObject apc6 = (GameObject)Instantiate ( Pecahan , tmpJ3 , gameObject.transform.rotation );
		
	Vector3 tmpJ4 = posisiafterrotate(tmpj*0.5f,-tmpj*0.5f);
		GameObject apc7 = (GameObject)Instantiate ( Pecahan , tmpJ4 , gameObject.transform.rotation );
		
	Vector3 tmpJ5 = posisiafterrotate(tmpj*1.5f,-tmpj*0.5f);
		GameObject apc8 = (GameObject)Instantiate ( Pecahan , tmpJ5 , gameObject.transform.rotation );
		
	
		
	
	
		
		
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
	if(coll.gameObject.tag == "Player")
			tumbukan = false;
}
}
