/*
 * Switches a motorbike rider between two mirrored sets of body parts, so the bike can face either
 * way. Start finds the parts by name and creates two bike-body sprite instances from prefabs. It
 * then shows the right-facing set (hadapkanan true) and hides the other. Each Update keeps both
 * sprite instances placed on the body_motor object. Pressing Z calls balikarah, which swaps the
 * visible set and sprite and trades the rear and front wheel objects held by MotorSpeed. It does
 * nothing while the Jaring component's jaring flag or either GameOver end flag is set.
 */
using UnityEngine;

[System.Serializable]
public class Motor : MonoBehaviour {
	
	
	/// <summary>
	/// True while the first part set and the bodymotor0002 sprite are shown; false while the "2"
	/// set and bodymotor0001 are shown.
	/// </summary>
	public bool hadapkanan ;
	/// <summary>
	/// Prefabs used only in Start to create the two bike-body sprite instances below.
	/// </summary>
	public GameObject bodymotor1_1;
	public GameObject bodymotor1_2;
	
	public GameObject bodymotor0001;
	public GameObject bodymotor0002;
	/// <summary>
	/// First part set, filled by name lookup in Start.
	/// </summary>
	public GameObject badan;
	public GameObject betis;
	public GameObject body_motor;
	public GameObject kepala;
	public GameObject paha;
	public GameObject pundak;
	public GameObject roda_belakang;
	public GameObject roda_depan;
	public GameObject sepatu;
	public GameObject tangan;
	public GameObject xxxbelakang;
	public GameObject xxxdepan;

	/// <summary>
	/// Second, mirrored part set, shown when hadapkanan is false.
	/// </summary>
	public GameObject badan2;
	public GameObject betis2;
	public GameObject kepala2;
	public GameObject paha2;
	public GameObject pundak2;
	public GameObject sepatu2;
	public GameObject tangan2;
	
 /// <summary>
 /// Start sets the same value again, so the starting direction does not depend on the value saved
 /// with the scene.
 /// </summary>
 public Motor(){
		hadapkanan = true ;
 }

	
	public  void Start () {

		
		hadapkanan = true ;
		// GameObject.Find returns the first active object with the exact name, so each name must
		// be unique and active when Start runs. A miss leaves null and makes the later
		// aktif/tidakaktif calls throw.
		badan = GameObject.Find("badan");
		betis = GameObject.Find("betis");
		body_motor =GameObject.Find("body_motor");
		kepala = GameObject.Find("kepala");
		paha = GameObject.Find("paha");
		pundak = GameObject.Find("pundak");
		roda_belakang = GameObject.Find("roda_belakang");
		roda_depan = GameObject.Find("roda_depan");
		sepatu = GameObject.Find("sepatu");
		tangan = GameObject.Find("tangan") ;
		
		xxxbelakang = GameObject.Find("xxxbelakang");
		xxxdepan = GameObject.Find("xxxdepan");
		
		
		 badan2 = GameObject.Find("badan2");
		betis2 = GameObject.Find("betis2");
		
		kepala2 = GameObject.Find("kepala2");
		paha2 = GameObject.Find("paha2");
		pundak2 = GameObject.Find("pundak2");
		sepatu2 = GameObject.Find("sepatu2");
		tangan2 = GameObject.Find("tangan2") ;
		
		// Both sprites are spawned at this object's position. Update then moves them onto
		// body_motor every frame.
		bodymotor0001 =(GameObject)Instantiate(bodymotor1_2,transform.position ,Quaternion.identity);
		bodymotor0002 =(GameObject)Instantiate(bodymotor1_1,transform.position ,Quaternion.identity);
		
		
		
		
		// Starting state is facing right: set 1 visible, set 2 hidden, and only bodymotor0002
		// rendered.
		aktif1() ;
		tidakaktif2();
	
		((SpriteRenderer)bodymotor0001.GetComponent(typeof(SpriteRenderer))).enabled = false;
		((SpriteRenderer)bodymotor0002.GetComponent(typeof(SpriteRenderer))).enabled = true;
		
	}
	
	/// <summary>
	/// Shows set 1 and enables colliders on badan, kepala and paha only; the other parts' colliders
	/// are not touched.
	/// </summary>
	public virtual  void aktif1 () {
			((SpriteRenderer)badan.gameObject.GetComponent(typeof(SpriteRenderer))).enabled= true ;
		// Mass is set to 0.5 both when showing and when hiding, so switching sets never changes
		// the parts' masses.
		badan.gameObject.rigidbody2D.mass = 0.5f;
			((PolygonCollider2D)badan.gameObject.GetComponent(typeof(PolygonCollider2D))).enabled= true ;
		
		((SpriteRenderer)betis.gameObject.GetComponent(typeof(SpriteRenderer))).enabled= true ;
		betis.gameObject.rigidbody2D.mass = 0.5f;
		
		((SpriteRenderer)kepala.gameObject.GetComponent(typeof(SpriteRenderer))).enabled= true ;
		kepala.gameObject.rigidbody2D.mass = 0.5f;
			((PolygonCollider2D)kepala.gameObject.GetComponent(typeof(PolygonCollider2D))).enabled= true;
		
		((SpriteRenderer)paha.gameObject.GetComponent(typeof(SpriteRenderer))).enabled= true ;
		paha.gameObject.rigidbody2D.mass = 0.5f;
		((PolygonCollider2D)paha.gameObject.GetComponent(typeof(PolygonCollider2D))).enabled= true ;
		
		((SpriteRenderer)pundak.gameObject.GetComponent(typeof(SpriteRenderer))).enabled= true ;
		pundak.gameObject.rigidbody2D.mass = 0.5f;
		
		((SpriteRenderer)sepatu.gameObject.GetComponent(typeof(SpriteRenderer))).enabled= true ;
		sepatu.gameObject.rigidbody2D.mass = 0.5f;
		
		((SpriteRenderer)tangan.gameObject.GetComponent(typeof(SpriteRenderer))).enabled= true ;
		tangan.gameObject.rigidbody2D.mass = 0.5f;
		
	}
	
    /// <summary>
    /// Mirror of aktif1 for set 2, with colliders on badan2, kepala2 and paha2 only.
    /// </summary>
    public virtual  void aktif2 () {
	
			((SpriteRenderer)badan2.gameObject.GetComponent(typeof(SpriteRenderer))).enabled= true ;
		badan2.gameObject.rigidbody2D.mass = 0.5f;
		((PolygonCollider2D)badan2.gameObject.GetComponent(typeof(PolygonCollider2D))).enabled= true ;
		
		((SpriteRenderer)betis2.gameObject.GetComponent(typeof(SpriteRenderer))).enabled= true ;
		betis2.gameObject.rigidbody2D.mass = 0.5f;
		
		((SpriteRenderer)kepala2.gameObject.GetComponent(typeof(SpriteRenderer))).enabled= true ;
		kepala2.gameObject.rigidbody2D.mass = 0.5f;
			((PolygonCollider2D)kepala2.gameObject.GetComponent(typeof(PolygonCollider2D))).enabled= true ;
				
		((SpriteRenderer)paha2.gameObject.GetComponent(typeof(SpriteRenderer))).enabled= true ;
				paha2.gameObject.rigidbody2D.mass = 0.5f;
				((PolygonCollider2D)paha2.gameObject.GetComponent(typeof(PolygonCollider2D))).enabled= true ;
		((SpriteRenderer)pundak2.gameObject.GetComponent(typeof(SpriteRenderer))).enabled= true ;
		pundak2.gameObject.rigidbody2D.mass = 0.5f;
		
		((SpriteRenderer)sepatu2.gameObject.GetComponent(typeof(SpriteRenderer))).enabled= true ;
		sepatu2.gameObject.rigidbody2D.mass = 0.5f;
		
		((SpriteRenderer)tangan2.gameObject.GetComponent(typeof(SpriteRenderer))).enabled= true ;
		tangan2.gameObject.rigidbody2D.mass = 0.5f;
		
	}
	
	/// <summary>
	/// Hides set 1 and disables the same three colliders aktif1 enables. The Rigidbody2D bodies
	/// stay active.
	/// </summary>
	public virtual  void tidakaktif1 () {
			((SpriteRenderer)badan.gameObject.GetComponent(typeof(SpriteRenderer))).enabled= false ;
		badan.gameObject.rigidbody2D.mass = 0.5f;
			((PolygonCollider2D)badan.gameObject.GetComponent(typeof(PolygonCollider2D))).enabled= false ;
		
		((SpriteRenderer)betis.gameObject.GetComponent(typeof(SpriteRenderer))).enabled= false ;
		betis.gameObject.rigidbody2D.mass = 0.5f;
		
		((SpriteRenderer)kepala.gameObject.GetComponent(typeof(SpriteRenderer))).enabled= false ;
		kepala.gameObject.rigidbody2D.mass = 0.5f;
			((PolygonCollider2D)kepala.gameObject.GetComponent(typeof(PolygonCollider2D))).enabled= false;
		
		((SpriteRenderer)paha.gameObject.GetComponent(typeof(SpriteRenderer))).enabled= false ;
		paha.gameObject.rigidbody2D.mass = 0.5f;
		((PolygonCollider2D)paha.gameObject.GetComponent(typeof(PolygonCollider2D))).enabled= false ;
		
		((SpriteRenderer)pundak.gameObject.GetComponent(typeof(SpriteRenderer))).enabled= false ;
		pundak.gameObject.rigidbody2D.mass = 0.5f;
		
		((SpriteRenderer)sepatu.gameObject.GetComponent(typeof(SpriteRenderer))).enabled= false ;
		sepatu.gameObject.rigidbody2D.mass = 0.5f;
		
		((SpriteRenderer)tangan.gameObject.GetComponent(typeof(SpriteRenderer))).enabled= false ;
		tangan.gameObject.rigidbody2D.mass = 0.5f;
		
	}
	
	 /// <summary>
	 /// Hides set 2 and disables the colliders on badan2, kepala2 and paha2.
	 /// </summary>
	 public virtual  void tidakaktif2 () {
	
	
	
			((SpriteRenderer)badan2.gameObject.GetComponent(typeof(SpriteRenderer))).enabled= false ;
		badan2.gameObject.rigidbody2D.mass = 0.5f;
		((PolygonCollider2D)badan2.gameObject.GetComponent(typeof(PolygonCollider2D))).enabled= false ;
		
		((SpriteRenderer)betis2.gameObject.GetComponent(typeof(SpriteRenderer))).enabled= false ;
		betis2.gameObject.rigidbody2D.mass = 0.5f;
		
		((SpriteRenderer)kepala2.gameObject.GetComponent(typeof(SpriteRenderer))).enabled= false ;
		kepala2.gameObject.rigidbody2D.mass = 0.5f;
			((PolygonCollider2D)kepala2.gameObject.GetComponent(typeof(PolygonCollider2D))).enabled= false;
				
		((SpriteRenderer)paha2.gameObject.GetComponent(typeof(SpriteRenderer))).enabled= false ;
				paha2.gameObject.rigidbody2D.mass = 0.5f;
				((PolygonCollider2D)paha2.gameObject.GetComponent(typeof(PolygonCollider2D))).enabled= false ;
		((SpriteRenderer)pundak2.gameObject.GetComponent(typeof(SpriteRenderer))).enabled= false ;
		pundak2.gameObject.rigidbody2D.mass = 0.5f;
		
		((SpriteRenderer)sepatu2.gameObject.GetComponent(typeof(SpriteRenderer))).enabled= false ;
		sepatu2.gameObject.rigidbody2D.mass = 0.5f;
		
		((SpriteRenderer)tangan2.gameObject.GetComponent(typeof(SpriteRenderer))).enabled= false ;
		tangan2.gameObject.rigidbody2D.mass = 0.5f;
	
	}
	 
	/// <summary>
	/// Both sprite instances follow body_motor, including the hidden one, so after a flip the newly
	/// shown sprite is already in place.
	/// </summary>
	public  void Update () {
 		
 		bodymotor0001.transform.position =body_motor.transform.position;
		bodymotor0001.transform.rotation =body_motor.transform.rotation;
		
		bodymotor0002.transform.position =body_motor.transform.position;
		bodymotor0002.transform.rotation =body_motor.transform.rotation;


		// Z triggers one flip per key press, since GetKeyDown is true only in the frame the key
		// goes down.
		if(Input.GetKeyDown(KeyCode.Z ))
		{
					balikarah();
			}

		
	}
	
	 /// <summary>
	 /// Toggles facing. It requires Jaring, GameOver and MotorSpeed components on this object and
	 /// Camera2 on the main camera.
	 /// </summary>
	 public  void balikarah () {
	 
	  if (!((Jaring)GetComponent(typeof(Jaring))).jaring ){
			// GameOver is looked up twice. No flip happens after a loss (bb) or a win (Menang).
			if (!((GameOver)GetComponent(typeof(GameOver))).bb && !((GameOver)GetComponent(typeof(GameOver))).Menang )	{
		if( hadapkanan)
				 {
					
					// Turning left: set 2 on, set 1 off. MotorSpeed's ban_belakang becomes
					// roda_depan and ban_depan becomes roda_belakang, so the wheel roles follow
					// the new direction.
					aktif2() ;
					tidakaktif1() ;
					
					 ((MotorSpeed)GetComponent(typeof(MotorSpeed))).ban_belakang  = GameObject.Find("roda_depan");
					 ((MotorSpeed)GetComponent(typeof(MotorSpeed))).ban_depan  = GameObject.Find("roda_belakang");
					 
					 hadapkanan = false ;
					 
					 ((SpriteRenderer)bodymotor0001.GetComponent(typeof(SpriteRenderer))).enabled = true; 
					 ((SpriteRenderer)bodymotor0002.GetComponent(typeof(SpriteRenderer))).enabled = false;
					 ((Camera2)Camera.main.GetComponent(typeof(Camera2))).SuaraJaring2();

		
			 	}else{
					
					 // Turning back right restores the Start state: set 1 on, set 2 off, wheel
					 // roles back to their own names, and bodymotor0002 visible.
					 aktif1() ;
					tidakaktif2() ;
					 ((MotorSpeed)GetComponent(typeof(MotorSpeed))).ban_belakang  = GameObject.Find("roda_belakang");
					  ((MotorSpeed)GetComponent(typeof(MotorSpeed))).ban_depan  = GameObject.Find("roda_depan") ;
					 
					 hadapkanan = true ;
					 ((SpriteRenderer)bodymotor0001.GetComponent(typeof(SpriteRenderer))).enabled = false; 
					 ((SpriteRenderer)bodymotor0002.GetComponent(typeof(SpriteRenderer))).enabled = true;
					 ((Camera2)Camera.main.GetComponent(typeof(Camera2))).SuaraJaring2();
					 
			}
  				}
   			}
 
		
	}
}
