/*
 * Rebuilds a level-select map from saved progress when the scene starts. Start collects the scene
 * objects Level1 to Level75 into TobolArray and reads three saved integers per level from
 * PlayerPrefs into ArrayUtama, so that slot i in both is level i+1. It moves Avatar onto the level
 * matching the saved CurentLevel. For each level whose x is 1, it hides that level's sprite and
 * may add a flag and a best-time display under Menu, with digit sprites from CariSprite.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MenuLevelFixSave : MonoBehaviour
{
	public GameObject Menu;
	public GameObject Avatar;
	public GameObject BestTimer;
	public GameObject Bendera;
	public ArrayList TobolArray;
	public Vector3[] ArrayUtama = new Vector3[75];
	public Sprite Num_0;
	public Sprite Num_1;
	public Sprite Num_2;
	public Sprite Num_3;
	public Sprite Num_4;
	public Sprite Num_5;
	public Sprite Num_6;
	public Sprite Num_7;
	public Sprite Num_8;
	public Sprite Num_9;
	public Sprite Num_Kom;
	
	public void TampungArray ()
	{
		// Start depends on this order, with index i holding level i+1. Every Level object must
		// exist, because the result of Find is used without a null check.
		TobolArray = new ArrayList ();
		for (var a = 1; a < 76; a++) {
			var str = "Level" + a;
			GameObject gobj = GameObject.Find (str) as GameObject;
			TobolArray.Add (gobj.gameObject);
		}
	}
	
	public void Start ()
	{
		ArrayUtama = new Vector3[75];
		TampungArray ();
		
		for (int i = 0; i < 75; i++) {
			var a = "Level_" + (i + 1) + "_x";
			var b = "Level_" + (i + 1) + "_y";
			var c = "Level_" + (i + 1) + "_z";
			// A key that was never saved reads as 0, so an unplayed level has x of 0 and is
			// skipped below.
			ArrayUtama [i].x = PlayerPrefs.GetInt (a);
			ArrayUtama [i].y = PlayerPrefs.GetInt (b);
			ArrayUtama [i].z = PlayerPrefs.GetInt (c);
		}
		for (int i = 0; i < 75; i++) {
			if (PlayerPrefs.GetInt ("CurentLevel") == i + 1) {
				GameObject gobj2 = TobolArray [i] as GameObject;
				Avatar.transform.position = gobj2.transform.position;
			}
			if (ArrayUtama [i].x == 1) {
				GameObject gobj = TobolArray [i] as GameObject;
				((SpriteRenderer)gobj.gameObject.GetComponent (typeof(SpriteRenderer))).enabled = false;
				
				// The flag and timer appear only when both y and z differ from 99.
				if (ArrayUtama [i].y != 99 && ArrayUtama [i].z != 99) {
					Vector3 posisi = gobj.gameObject.transform.position;
					var Bendera2 = Instantiate (Bendera, posisi, Quaternion.identity) as GameObject;
					Bendera2.transform.parent = Menu.gameObject.transform;
					var BestTimer2 = Instantiate (BestTimer, posisi, Quaternion.identity) as GameObject;
					BestTimer2.transform.parent = Menu.gameObject.transform;
			
					var Angka_1_1 = BestTimer2.transform.Find ("a_1");
					var obj = Angka_1_1.transform.gameObject;
					((SpriteRenderer)obj.gameObject.GetComponent (typeof(SpriteRenderer))).sprite = CariSprite ((int)ArrayUtama [i].y / 10);
					
					var Angka_2_1 = BestTimer2.transform.Find ("a_2");
					var obj2 = Angka_2_1.transform.gameObject;
					((SpriteRenderer)obj2.gameObject.GetComponent (typeof(SpriteRenderer))).sprite = CariSprite ((int)ArrayUtama [i].y % 10);
					
					var Angka_3_1 = BestTimer2.transform.Find ("a_3");
					var obj3 = Angka_3_1.transform.gameObject;
					((SpriteRenderer)obj3.gameObject.GetComponent (typeof(SpriteRenderer))).sprite = CariSprite ((int)ArrayUtama [i].z / 10);
				
					
					var Angka_3_2 = BestTimer2.transform.Find ("a_4");
					var obj4 = Angka_3_2.transform.gameObject;
					((SpriteRenderer)obj4.gameObject.GetComponent (typeof(SpriteRenderer))).sprite = CariSprite ((int)ArrayUtama [i].z % 10);
				}
			}
		}
		print ("ok..");	

		
	}
	
	public Sprite CariSprite (int inte)
	{
		Sprite BentukAngka=null ;
		// Only 0 to 9 map to a sprite. Any other value returns null, so a value above 99 gives no
		// tens sprite.
		if (inte == 0)
			BentukAngka = Num_0;
		else if (inte == 1)
			BentukAngka = Num_1;
		else if (inte == 2)
			BentukAngka = Num_2;
		else if (inte == 3)
			BentukAngka = Num_3;
		else if (inte == 4)
			BentukAngka = Num_4;
		else if (inte == 5)
			BentukAngka = Num_5;
		else if (inte == 6)
			BentukAngka = Num_6;
		else if (inte == 7)
			BentukAngka = Num_7;
		else if (inte == 8)
			BentukAngka = Num_8;
		else if (inte == 9)
			BentukAngka = Num_9;
			return BentukAngka;
	}
	
	public void Update ()
	{
	}
}
