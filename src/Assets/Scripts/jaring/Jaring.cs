/*
 * Builds and manages a chain of ball prefab instances, linked by DistanceJoint2D, that runs from a
 * helper object in front of the motor's body either to a point on a collider tagged "tanah" or to
 * a free end. Update moves the helper each frame and ticks the lifetime of a free chain. It also
 * routes Space to firing or removing the chain and Up and Down to removing or adding links, while
 * FixedUpdate routes Left and Right to sideways pushes on the body. cekjaring picks between the
 * anchored builders (tembak1_*) and the free builders (tembak2_*), which refill balls and set
 * jenisjaring; the other methods read jenisjaring to decide which input is allowed. Building,
 * growing, shrinking and removing the chain are skipped while the MenuGame pause flag or the
 * GameOver bb or Menang flag is set.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Jaring : MonoBehaviour
{
	/// <summary>
	/// Number of shots left. pencetspasi refuses to fire at zero and takes one per shot, and Start
	/// sets it to 99999, overriding any value set in the Inspector.
	/// </summary>
	public int ModalJumlahJaring;

	/// <summary>
	/// True from a shot in pencetspasi until the chain is removed by Space or by the free-chain
	/// timeout. Up and Down do nothing while it is false, and Left and Right need it as well.
	/// </summary>
	public bool jaring;

	/// <summary>
	/// Distance from the helper to the last ray hit in cekjaring. It must stay below cekjarakmax
	/// for an anchored shot, and it then limits how many balls tembak1_* lay down. It keeps its old
	/// value when the ray hits nothing.
	/// </summary>
	public float distance;

	/// <summary>
	/// Template for each link; it needs a DistanceJoint2D, a BoxCollider2D and a Rigidbody2D. Twice
	/// its collider width is both the spacing and the joint distance between links.
	/// </summary>
	public GameObject ballPrefab;

	/// <summary>
	/// Helper object that posisiawaljaring places in front of body_motor every frame. It is the ray
	/// origin, and its right axis sets the direction along which balls are laid out.
	/// </summary>
	public GameObject bantuan;

	/// <summary>
	/// Links in chain order: index 0 is the end at the hit point or the free end, and the last
	/// entry is the ball hinged to body_motor. tambahtali reads the last entry, so it needs at
	/// least one element; kurangitali needs at least two.
	/// </summary>
	public ArrayList balls;

	/// <summary>
	/// 0 when there is no chain, 1 for a chain anchored by tembak1_*, and 2 for a free chain from
	/// tembak2_*, which waktudantimer removes once timerjaring falls below zero. Left and Right
	/// pushes need 1.
	/// </summary>
	public int jenisjaring;

	/// <summary>
	/// Countdown in seconds for a free chain; tembak2_* set it to 0.5.
	/// </summary>
	public float timerjaring;

	/// <summary>
	/// Repeat countdown for holding Up. One link is removed each time it reaches zero, and it then
	/// restarts at 0.3 s. It is not reset when the key is released, so the next press may act
	/// sooner.
	/// </summary>
	public float timernaik;

	/// <summary>
	/// Repeat countdown for holding Down, which adds links; it follows the same rules as timernaik.
	/// </summary>
	public float timerturun;

	/// <summary>
	/// Center of body_motor, refreshed each frame by posisiawaljaring.
	/// </summary>
	public Vector3 posisi_awal_jaring;

	/// <summary>
	/// Half-unit vector along body_motor's right axis, flipped when facing left; cekjaring uses it
	/// as the ray direction.
	/// </summary>
	public Vector3 arah_jaring;

	/// <summary>
	/// Point of the last anchored hit, with z set to 0. The Left and Right pushes and the lift in
	/// kurangitali compare positions against it. Only anchored shots update it, so otherwise it
	/// holds the previous anchor or zero from Start.
	/// </summary>
	public Vector3 posisitancap;

	/// <summary>
	/// Field defaults for a new component. Start sets these values again along with the rest, so
	/// the Start values are the ones in effect during play.
	/// </summary>
	public Jaring()
	{
		timerjaring = 0.3f;
		timernaik = 0.3f;
		timerturun = 0.3f;
		posisi_awal_jaring = Vector3.zero;
		arah_jaring = Vector3.zero;
	}

	/// <summary>
	/// Resets all state for a fresh start: no chain, an empty list and a large shot count.
	/// </summary>
	public virtual void Start()
	{
		posisi_awal_jaring = Vector3.zero;
		arah_jaring = Vector3.zero;
		posisitancap = Vector3.zero;
		jenisjaring = 0;
		timerjaring = 0.3f;
		timernaik = 0.3f;
		timerturun = 0.3f;
		// An empty list keeps hapustali's loop and the balls.Count checks valid before the first
		// shot.
		balls = new ArrayList();
		jaring = false;
		distance = 0f;
		ModalJumlahJaring = 99999;
	}

	/// <summary>
	/// Handles held Left while swinging. It acts only for an anchored chain (jenisjaring 1) with
	/// neither wheel touching the ground, and pushes body_motor with force 50 along this object's
	/// negative right axis.
	/// </summary>
	public virtual void pencetkiri()
	{
		if (jaring && jenisjaring == 1 && !((TumbukanBan1)((Motor)gameObject.GetComponent(typeof(Motor))).roda_depan.gameObject.GetComponent(typeof(TumbukanBan1))).TumbukanTanah && !((TumbukanBan2)((Motor)gameObject.GetComponent(typeof(Motor))).roda_belakang.gameObject.GetComponent(typeof(TumbukanBan2))).TumbukanTanah)
		{
			float posisiMotorX = ((Motor)gameObject.GetComponent(typeof(Motor))).body_motor.gameObject.transform.position.x;
			// jenisjaring 1 is set only right after posisitancap, so the anchor compared here
			// belongs to the current chain. The push is applied only while the body's x is greater
			// than the anchor's x.
			if (!(posisiMotorX <= posisitancap.x))
			{
				Vector3 arahDorong = -gameObject.transform.right;
				((Motor)gameObject.GetComponent(typeof(Motor))).body_motor.gameObject.rigidbody2D.AddForce(arahDorong * 50f);
			}
		}
	}

	/// <summary>
	/// Mirror of pencetkiri for held Right. It pushes along the positive right axis, and only while
	/// body_motor's x is less than the anchor's x.
	/// </summary>
	public virtual void pencetkanan()
	{
		if (jaring && jenisjaring == 1 && !((TumbukanBan1)((Motor)gameObject.GetComponent(typeof(Motor))).roda_depan.gameObject.GetComponent(typeof(TumbukanBan1))).TumbukanTanah && !((TumbukanBan2)((Motor)gameObject.GetComponent(typeof(Motor))).roda_belakang.gameObject.GetComponent(typeof(TumbukanBan2))).TumbukanTanah)
		{
			float posisiMotorX = ((Motor)gameObject.GetComponent(typeof(Motor))).body_motor.gameObject.transform.position.x;
			if (!(posisiMotorX >= posisitancap.x))
			{
				Vector3 arahDorong = gameObject.transform.right;
				((Motor)gameObject.GetComponent(typeof(Motor))).body_motor.gameObject.rigidbody2D.AddForce(arahDorong * 50f);
			}
		}
	}

	/// <summary>
	/// Reads the arrow keys in the physics step so the push force is applied once per fixed step.
	/// Left wins if both keys are held.
	/// </summary>
	public virtual void FixedUpdate()
	{
		if (Input.GetKey(KeyCode.LeftArrow))
		{
			pencetkiri();
		}
		else if (Input.GetKey(KeyCode.RightArrow))
		{
			pencetkanan();
		}
	}

	/// <summary>
	/// Space toggles the chain when the game is neither paused nor over. With no chain it fires one
	/// if shots remain, counting the shot and playing the Camera2 sound even when cekjaring builds
	/// a free chain. With a chain it removes it. The early return keeps a fresh shot from being
	/// removed in the same call.
	/// </summary>
	public virtual void pencetspasi()
	{
		if (!((MenuGame)gameObject.GetComponent(typeof(MenuGame))).pause && !((GameOver)gameObject.GetComponent(typeof(GameOver))).bb && !((GameOver)gameObject.GetComponent(typeof(GameOver))).Menang)
		{
			if (!jaring)
			{
				if (ModalJumlahJaring > 0)
				{
					cekjaring();
					ModalJumlahJaring--;
					jaring = true;
					((Camera2)Camera.main.GetComponent(typeof(Camera2))).SuaraJaring();
				}
				return;
			}
			print("jaring hilang");
			hapustali();
			jaring = false;
		}
	}

	/// <summary>
	/// Held Down lengthens the chain by one link every 0.3 s. It works only while a chain exists,
	/// both wheels are off the ground and the chain has fewer than 38 balls, so a chain of 37 grows
	/// to 38 and a full free chain of 39 never grows.
	/// </summary>
	public virtual void pencetbawah()
	{
		if (!jaring)
		{
			return;
		}
		if (((TumbukanBan1)((Motor)gameObject.GetComponent(typeof(Motor))).roda_depan.gameObject.GetComponent(typeof(TumbukanBan1))).TumbukanTanah)
		{
			return;
		}
		if (((TumbukanBan2)((Motor)gameObject.GetComponent(typeof(Motor))).roda_belakang.gameObject.GetComponent(typeof(TumbukanBan2))).TumbukanTanah)
		{
			return;
		}
		if (balls.Count >= 38)
		{
			return;
		}
		// The countdown is spent only while the guards above pass, so time on the ground does not
		// count toward the next link.
		timerturun -= Time.deltaTime;
		if (timerturun > 0f)
		{
			return;
		}
		timerturun = 0.3f;
		print("tambah_jaring");
		tambahtali();
	}

	/// <summary>
	/// Held Up shortens the chain by one link every 0.3 s under the same guards, but never below 3
	/// balls: a chain of 4 is the last one shortened, leaving 3.
	/// </summary>
	public virtual void pencetatas()
	{
		if (!jaring)
		{
			return;
		}
		if (((TumbukanBan1)((Motor)gameObject.GetComponent(typeof(Motor))).roda_depan.gameObject.GetComponent(typeof(TumbukanBan1))).TumbukanTanah)
		{
			return;
		}
		if (((TumbukanBan2)((Motor)gameObject.GetComponent(typeof(Motor))).roda_belakang.gameObject.GetComponent(typeof(TumbukanBan2))).TumbukanTanah)
		{
			return;
		}
		if (balls.Count <= 3)
		{
			return;
		}
		timernaik -= Time.deltaTime;
		if (timernaik > 0f)
		{
			return;
		}
		timernaik = 0.3f;
		print("kurang_jaring");
		kurangitali();
	}

	/// <summary>
	/// The order matters. The helper is moved first, so a shot this frame starts from the body's
	/// current pose, and the free-chain timeout runs before input, so Space in the same frame sees
	/// its result. Up takes precedence over Down.
	/// </summary>
	public virtual void Update()
	{
		posisiawaljaring();
		waktudantimer();
		if (Input.GetKeyDown(KeyCode.Space))
		{
			pencetspasi();
		}
		if (Input.GetKey(KeyCode.UpArrow))
		{
			pencetatas();
		}
		else if (Input.GetKey(KeyCode.DownArrow))
		{
			pencetbawah();
		}
	}

	/// <summary>
	/// Longest reach of a shot is forty link spacings, where a spacing is twice the prefab's
	/// BoxCollider2D width. For a width of 0.1 this gives 0.1 * 2 * 40 = 8.
	/// </summary>
	public virtual float cekjarakmax()
	{
		Vector2 ukuran = ((BoxCollider2D)ballPrefab.gameObject.GetComponent(typeof(BoxCollider2D))).size;
		float lebar = ukuran.x;
		return lebar * 2f * 40f;
	}

	/// <summary>
	/// Length of co link spacings, using the same spacing as cekjarakmax; with width 0.1 and co 10
	/// it returns 2.
	/// </summary>
	public virtual float cekjaraknilai(int co)
	{
		Vector2 ukuran = ((BoxCollider2D)ballPrefab.gameObject.GetComponent(typeof(BoxCollider2D))).size;
		float lebar = ukuran.x;
		return lebar * 2f * co;
	}

	/// <summary>
	/// Adds one link at the motor end. The current last ball loses its hinge to the body, and a new
	/// ball is spawned at its position, tied to it by a DistanceJoint2D of one spacing, and given a
	/// new HingeJoint2D to body_motor. Appending keeps the last entry the hinged one. The hinge
	/// anchor, (2, 1) or (-2, 1) in body_motor's local space, follows the facing, as in the tembak
	/// methods.
	/// </summary>
	public virtual void tambahtali()
	{
		if (!((MenuGame)gameObject.GetComponent(typeof(MenuGame))).pause && !((GameOver)gameObject.GetComponent(typeof(GameOver))).bb && !((GameOver)gameObject.GetComponent(typeof(GameOver))).Menang)
		{
			GameObject bolaTerakhir = balls[balls.Count - 1] as GameObject;
			Vector3 posisiTerakhir = bolaTerakhir.gameObject.transform.position;
			UnityEngine.Object.Destroy((HingeJoint2D)bolaTerakhir.gameObject.GetComponent(typeof(HingeJoint2D)));
			GameObject bolaBaru = (GameObject)UnityEngine.Object.Instantiate(ballPrefab, posisiTerakhir, Quaternion.identity);
			DistanceJoint2D sambungan = (DistanceJoint2D)bolaBaru.gameObject.GetComponent(typeof(DistanceJoint2D));
			sambungan.enabled = true;
			Vector2 ukuran = ((BoxCollider2D)bolaBaru.gameObject.GetComponent(typeof(BoxCollider2D))).size;
			float lebar = ukuran.x;
			// The new link uses the same spacing as the tembak methods, so a lengthened chain
			// keeps a uniform link length.
			sambungan.distance = lebar * 2f;
			sambungan.connectedBody = bolaTerakhir.gameObject.rigidbody2D;
			bolaBaru.gameObject.AddComponent(typeof(HingeJoint2D));
			((HingeJoint2D)bolaBaru.gameObject.GetComponent(typeof(HingeJoint2D))).enabled = true;
			((HingeJoint2D)bolaBaru.gameObject.GetComponent(typeof(HingeJoint2D))).connectedBody = ((Motor)gameObject.GetComponent(typeof(Motor))).body_motor.gameObject.rigidbody2D;
			if (((Motor)gameObject.GetComponent(typeof(Motor))).hadapkanan)
			{
				((HingeJoint2D)bolaBaru.gameObject.GetComponent(typeof(HingeJoint2D))).connectedAnchor = new Vector2(2f, 1f);
			}
			else
			{
				((HingeJoint2D)bolaBaru.gameObject.GetComponent(typeof(HingeJoint2D))).connectedAnchor = new Vector2(-2f, 1f);
			}
			balls.Add(bolaBaru.gameObject);
		}
	}

	/// <summary>
	/// Removes the motor-end link and hinges the new last ball to body_motor with the
	/// facing-dependent anchor. It then compares the drop from the anchor down to the helper with
	/// the length of the remaining chain. When the helper hangs lower than that length, every body
	/// part listed below gets a vertical velocity of 3.
	/// </summary>
	public virtual void kurangitali()
	{
		if (!((MenuGame)gameObject.GetComponent(typeof(MenuGame))).pause && !((GameOver)gameObject.GetComponent(typeof(GameOver))).bb && !((GameOver)gameObject.GetComponent(typeof(GameOver))).Menang)
		{
			GameObject bolaTerakhir = balls[balls.Count - 1] as GameObject;
			UnityEngine.Object.Destroy(bolaTerakhir.gameObject);
			// The entry leaves the list at once even though Destroy is deferred, so the next line
			// reads the new last ball.
			balls.RemoveAt(balls.Count - 1);
			GameObject bolaUjung = balls[balls.Count - 1] as GameObject;
			bolaUjung.gameObject.AddComponent(typeof(HingeJoint2D));
			((HingeJoint2D)bolaUjung.gameObject.GetComponent(typeof(HingeJoint2D))).enabled = true;
			((HingeJoint2D)bolaUjung.gameObject.GetComponent(typeof(HingeJoint2D))).connectedBody = ((Motor)gameObject.GetComponent(typeof(Motor))).body_motor.gameObject.rigidbody2D;
			if (((Motor)gameObject.GetComponent(typeof(Motor))).hadapkanan)
			{
				((HingeJoint2D)bolaUjung.gameObject.GetComponent(typeof(HingeJoint2D))).connectedAnchor = new Vector2(2f, 1f);
			}
			else
			{
				((HingeJoint2D)bolaUjung.gameObject.GetComponent(typeof(HingeJoint2D))).connectedAnchor = new Vector2(-2f, 1f);
			}
			// With spacing 0.2 and 10 balls left, the chain reaches 2. If posisitancap.y is 5 and
			// the helper is at y 2, the drop of 3 exceeds 2 and the lift runs; a drop of 1.5
			// returns here. The second test returns whenever the helper is not below the anchor.
			float selisihTinggi = posisitancap.y - bantuan.transform.position.y;
			if (selisihTinggi <= cekjaraknilai(balls.Count) || !(bantuan.transform.position.y < posisitancap.y))
			{
				return;
			}
			// Only the y component of each velocity is overwritten below, so horizontal motion
			// carries through the lift.
			int kecepatanNaik = 3;
			Vector2 kecepatanBadan = ((Motor)gameObject.GetComponent(typeof(Motor))).badan.gameObject.rigidbody2D.velocity;
			kecepatanBadan.y = kecepatanNaik;
			((Motor)gameObject.GetComponent(typeof(Motor))).badan.gameObject.rigidbody2D.velocity = kecepatanBadan;
			Vector2 kecepatanBetis = ((Motor)gameObject.GetComponent(typeof(Motor))).betis.gameObject.rigidbody2D.velocity;
			kecepatanBetis.y = kecepatanNaik;
			((Motor)gameObject.GetComponent(typeof(Motor))).betis.gameObject.rigidbody2D.velocity = kecepatanBetis;
			Vector2 kecepatanBodyMotor = ((Motor)gameObject.GetComponent(typeof(Motor))).body_motor.gameObject.rigidbody2D.velocity;
			kecepatanBodyMotor.y = kecepatanNaik;
			((Motor)gameObject.GetComponent(typeof(Motor))).body_motor.gameObject.rigidbody2D.velocity = kecepatanBodyMotor;
			Vector2 kecepatanKepala = ((Motor)gameObject.GetComponent(typeof(Motor))).kepala.gameObject.rigidbody2D.velocity;
			kecepatanKepala.y = kecepatanNaik;
			((Motor)gameObject.GetComponent(typeof(Motor))).kepala.gameObject.rigidbody2D.velocity = kecepatanKepala;
			Vector2 kecepatanPaha = ((Motor)gameObject.GetComponent(typeof(Motor))).paha.gameObject.rigidbody2D.velocity;
			kecepatanPaha.y = kecepatanNaik;
			((Motor)gameObject.GetComponent(typeof(Motor))).paha.gameObject.rigidbody2D.velocity = kecepatanPaha;
			Vector2 kecepatanPundak = ((Motor)gameObject.GetComponent(typeof(Motor))).pundak.gameObject.rigidbody2D.velocity;
			kecepatanPundak.y = kecepatanNaik;
			((Motor)gameObject.GetComponent(typeof(Motor))).pundak.gameObject.rigidbody2D.velocity = kecepatanPundak;
			Vector2 kecepatanRodaBelakang = ((Motor)gameObject.GetComponent(typeof(Motor))).roda_belakang.gameObject.rigidbody2D.velocity;
			kecepatanRodaBelakang.y = kecepatanNaik;
			((Motor)gameObject.GetComponent(typeof(Motor))).roda_belakang.gameObject.rigidbody2D.velocity = kecepatanRodaBelakang;
			Vector2 kecepatanRodaDepan = ((Motor)gameObject.GetComponent(typeof(Motor))).roda_depan.gameObject.rigidbody2D.velocity;
			kecepatanRodaDepan.y = kecepatanNaik;
			((Motor)gameObject.GetComponent(typeof(Motor))).roda_depan.gameObject.rigidbody2D.velocity = kecepatanRodaDepan;
			Vector2 kecepatanSepatu = ((Motor)gameObject.GetComponent(typeof(Motor))).sepatu.gameObject.rigidbody2D.velocity;
			kecepatanSepatu.y = kecepatanNaik;
			((Motor)gameObject.GetComponent(typeof(Motor))).sepatu.gameObject.rigidbody2D.velocity = kecepatanSepatu;
			Vector2 kecepatanTangan = ((Motor)gameObject.GetComponent(typeof(Motor))).tangan.gameObject.rigidbody2D.velocity;
			kecepatanTangan.y = kecepatanNaik;
			((Motor)gameObject.GetComponent(typeof(Motor))).tangan.gameObject.rigidbody2D.velocity = kecepatanTangan;
			Vector2 kecepatanXxxBelakang = ((Motor)gameObject.GetComponent(typeof(Motor))).xxxbelakang.gameObject.rigidbody2D.velocity;
			kecepatanXxxBelakang.y = kecepatanNaik;
			((Motor)gameObject.GetComponent(typeof(Motor))).xxxbelakang.gameObject.rigidbody2D.velocity = kecepatanXxxBelakang;
			Vector2 kecepatanXxxDepan = ((Motor)gameObject.GetComponent(typeof(Motor))).xxxdepan.gameObject.rigidbody2D.velocity;
			kecepatanXxxDepan.y = kecepatanNaik;
			((Motor)gameObject.GetComponent(typeof(Motor))).xxxdepan.gameObject.rigidbody2D.velocity = kecepatanXxxDepan;
			Vector2 kecepatanBadan2 = ((Motor)gameObject.GetComponent(typeof(Motor))).badan2.gameObject.rigidbody2D.velocity;
			kecepatanBadan2.y = kecepatanNaik;
			((Motor)gameObject.GetComponent(typeof(Motor))).badan2.gameObject.rigidbody2D.velocity = kecepatanBadan2;
			Vector2 kecepatanBetis2 = ((Motor)gameObject.GetComponent(typeof(Motor))).betis2.gameObject.rigidbody2D.velocity;
			kecepatanBetis2.y = kecepatanNaik;
			((Motor)gameObject.GetComponent(typeof(Motor))).betis2.gameObject.rigidbody2D.velocity = kecepatanBetis2;
			Vector2 kecepatanKepala2 = ((Motor)gameObject.GetComponent(typeof(Motor))).kepala2.gameObject.rigidbody2D.velocity;
			kecepatanKepala2.y = kecepatanNaik;
			((Motor)gameObject.GetComponent(typeof(Motor))).kepala2.gameObject.rigidbody2D.velocity = kecepatanKepala2;
			Vector2 kecepatanPaha2 = ((Motor)gameObject.GetComponent(typeof(Motor))).paha2.gameObject.rigidbody2D.velocity;
			kecepatanPaha2.y = kecepatanNaik;
			((Motor)gameObject.GetComponent(typeof(Motor))).paha2.gameObject.rigidbody2D.velocity = kecepatanPaha2;
			Vector2 kecepatanPundak2 = ((Motor)gameObject.GetComponent(typeof(Motor))).pundak2.gameObject.rigidbody2D.velocity;
			kecepatanPundak2.y = kecepatanNaik;
			((Motor)gameObject.GetComponent(typeof(Motor))).pundak2.gameObject.rigidbody2D.velocity = kecepatanPundak2;
			Vector2 kecepatanSepatu2 = ((Motor)gameObject.GetComponent(typeof(Motor))).sepatu2.gameObject.rigidbody2D.velocity;
			kecepatanSepatu2.y = kecepatanNaik;
			((Motor)gameObject.GetComponent(typeof(Motor))).sepatu2.gameObject.rigidbody2D.velocity = kecepatanSepatu2;
			Vector2 kecepatanTangan2 = ((Motor)gameObject.GetComponent(typeof(Motor))).tangan2.gameObject.rigidbody2D.velocity;
			kecepatanTangan2.y = kecepatanNaik;
			((Motor)gameObject.GetComponent(typeof(Motor))).tangan2.gameObject.rigidbody2D.velocity = kecepatanTangan2;
		}
	}

	/// <summary>
	/// Counts timerjaring down while it is non-negative. Once it is negative, counting stops, and
	/// if the current chain is free (jenisjaring 2) the chain is removed. An anchored chain leaves
	/// the timer negative and is not touched, so only chains from tembak2_*, which reset the timer
	/// to 0.5, time out.
	/// </summary>
	public virtual void waktudantimer()
	{
		if (!(timerjaring < 0f))
		{
			timerjaring -= Time.deltaTime;
		}
		else if (jenisjaring == 2)
		{
			hapustali();
			jaring = false;
		}
	}

	/// <summary>
	/// Destroys every ball, starts an empty list and marks no chain type. While paused or after the
	/// game ends it does nothing and the balls stay. Both callers clear jaring themselves.
	/// </summary>
	public virtual void hapustali()
	{
		if (!((MenuGame)gameObject.GetComponent(typeof(MenuGame))).pause && !((GameOver)gameObject.GetComponent(typeof(GameOver))).bb && !((GameOver)gameObject.GetComponent(typeof(GameOver))).Menang)
		{
			foreach (object item in balls)
			{
				GameObject bola = item as GameObject;
				UnityEngine.Object.Destroy(bola);
			}
			balls = new ArrayList();
			jenisjaring = 0;
		}
	}

	/// <summary>
	/// Places the helper 0.5 units ahead of body_motor along its right axis (backward when facing
	/// left) and 0.26 units along its up axis, with body_motor's rotation. The same forward vector
	/// is kept in arah_jaring for the ray. For example, a body at (0, 0), upright and facing right,
	/// puts the helper at (0.5, 0.26).
	/// </summary>
	public virtual void posisiawaljaring()
	{
		Vector3 offsetAtas = Vector3.zero;
		if (((Motor)gameObject.GetComponent(typeof(Motor))).hadapkanan)
		{
			posisi_awal_jaring = ((Motor)gameObject.GetComponent(typeof(Motor))).body_motor.transform.position;
			arah_jaring = ((Motor)gameObject.GetComponent(typeof(Motor))).body_motor.transform.right * 0.5f;
			offsetAtas = ((Motor)gameObject.GetComponent(typeof(Motor))).body_motor.transform.up * 0.26f;
		}
		else
		{
			posisi_awal_jaring = ((Motor)gameObject.GetComponent(typeof(Motor))).body_motor.transform.position;
			arah_jaring = -((Motor)gameObject.GetComponent(typeof(Motor))).body_motor.transform.right * 0.5f;
			offsetAtas = ((Motor)gameObject.GetComponent(typeof(Motor))).body_motor.transform.up * 0.26f;
		}
		bantuan.transform.position = posisi_awal_jaring + arah_jaring + offsetAtas;
		bantuan.transform.rotation = ((Motor)gameObject.GetComponent(typeof(Motor))).body_motor.transform.rotation;
	}

	/// <summary>
	/// Casts a ray from the helper along arah_jaring. A hit on a collider tagged "tanah" closer
	/// than cekjarakmax becomes the anchor, stored in posisitancap, and tembak1_* build a chain
	/// reaching back to the body. Otherwise tembak2_* build a free chain whose far end is
	/// cekjarakmax ahead of the helper. Motor.hadapkanan selects the _kanan or _kiri variant.
	/// </summary>
	public virtual void cekjaring()
	{
		if (((MenuGame)gameObject.GetComponent(typeof(MenuGame))).pause || ((GameOver)gameObject.GetComponent(typeof(GameOver))).bb || ((GameOver)gameObject.GetComponent(typeof(GameOver))).Menang)
		{
			return;
		}
		// Without a distance argument the ray has unlimited length, so the range check below is
		// what limits anchored shots.
		RaycastHit2D hasilTembak = Physics2D.Raycast(bantuan.transform.position, arah_jaring);
		if (hasilTembak)
		{
			distance = Vector2.Distance(hasilTembak.point, bantuan.transform.position);
			print("jarak=" + distance + ":" + hasilTembak.collider.tag);
		}
		if (hasilTembak && !(distance >= cekjarakmax()) && hasilTembak.collider.tag == "tanah")
		{
			if (((Motor)gameObject.GetComponent(typeof(Motor))).hadapkanan)
			{
				print("jaring keluar1_kanan");
				Vector3 titikTancap = new Vector3(hasilTembak.point.x, hasilTembak.point.y, 0f);
				posisitancap = titikTancap;
				tembak1_kanan(titikTancap, hasilTembak.transform, hasilTembak.rigidbody);
			}
			else
			{
				print("jaring keluar1_kiri");
				Vector3 titikTancap = new Vector3(hasilTembak.point.x, hasilTembak.point.y, 0f);
				posisitancap = titikTancap;
				tembak1_kiri(titikTancap, hasilTembak.transform, hasilTembak.rigidbody);
			}
		}
		else if (((Motor)gameObject.GetComponent(typeof(Motor))).hadapkanan)
		{
			print("jaring keluar2_kanan");
			Vector3 ujungJaring = bantuan.transform.position + bantuan.transform.right * cekjarakmax();
			tembak2_kanan(ujungJaring);
		}
		else
		{
			print("jaring keluar2_kiri");
			Vector3 ujungJaring = bantuan.transform.position - bantuan.transform.right * cekjarakmax();
			tembak2_kiri(ujungJaring);
		}
	}

	/// <summary>
	/// Builds an anchored chain for a right-facing body. The hit point becomes an anchor local to
	/// the hit object by rotating its offset from the object's position by minus the object's z
	/// angle. For an object turned 90° with the hit 1 unit above it, sin is -1 and cos is 0, giving
	/// anchor (1, 0). Balls are then laid from the hit point back along -bantuan.right, one spacing
	/// apart, each joined to the previous ball and the first to the hit body.
	/// </summary>
	public virtual void tembak1_kanan(Vector3 titikTancap, Transform dinding, Rigidbody2D badanDinding)
	{
		float selisihX = titikTancap.x - dinding.transform.position.x;
		float selisihY = titikTancap.y - dinding.transform.position.y;
		float sudut = -dinding.transform.eulerAngles.z;
		float sinus = Mathf.Sin(sudut * Mathf.PI / 180f);
		float cosinus = Mathf.Cos(sudut * Mathf.PI / 180f);
		float anchorX = selisihX * cosinus - selisihY * sinus;
		float anchorY = selisihX * sinus + selisihY * cosinus;
		balls = new ArrayList();
		int indeks = 0;
		Vector3 posisiBola = titikTancap;
		while (indeks < 40)
		{
			GameObject bola = (GameObject)UnityEngine.Object.Instantiate(ballPrefab, posisiBola, Quaternion.identity);
			DistanceJoint2D sambungan = (DistanceJoint2D)bola.gameObject.GetComponent(typeof(DistanceJoint2D));
			sambungan.enabled = true;
			sambungan.distance = ((BoxCollider2D)bola.gameObject.GetComponent(typeof(BoxCollider2D))).size.x * 2f;
			if (indeks > 0)
			{
				GameObject bolaSebelumnya = balls[indeks - 1] as GameObject;
				sambungan.connectedBody = bolaSebelumnya.gameObject.rigidbody2D;
			}
			else
			{
				sambungan.connectedBody = badanDinding.rigidbody2D;
				sambungan.connectedAnchor = new Vector2(anchorX, anchorY);
			}
			balls.Add(bola.gameObject);
			posisiBola -= bantuan.transform.right * ((BoxCollider2D)bola.gameObject.GetComponent(typeof(BoxCollider2D))).size.x * 2f;
			indeks++;
			// For example, with spacing 0.2 and distance 1.0, the sixth ball sits at 1.0 and moves
			// the next spot to 1.2, which exceeds 1.0. That sixth ball gets the hinge to
			// body_motor at (2, 1), and indeks 200 ends the loop. Because distance is below 40
			// spacings, this happens by the 40th ball.
			if (!(Vector2.Distance(titikTancap, posisiBola) <= distance))
			{
				bola.gameObject.AddComponent(typeof(HingeJoint2D));
				((HingeJoint2D)bola.gameObject.GetComponent(typeof(HingeJoint2D))).enabled = true;
				((HingeJoint2D)bola.gameObject.GetComponent(typeof(HingeJoint2D))).connectedBody = ((Motor)gameObject.GetComponent(typeof(Motor))).body_motor.gameObject.rigidbody2D;
				((HingeJoint2D)bola.gameObject.GetComponent(typeof(HingeJoint2D))).connectedAnchor = new Vector2(2f, 1f);
				indeks = 200;
			}
		}
		// Marks the chain as anchored, which enables the Left and Right pushes.
		jenisjaring = 1;
	}

	/// <summary>
	/// Same as tembak1_kanan for a left-facing body: balls are laid back along +bantuan.right, and
	/// the last one is hinged at (-2, 1).
	/// </summary>
	public virtual void tembak1_kiri(Vector3 titikTancap, Transform dinding, Rigidbody2D badanDinding)
	{
		float selisihX = titikTancap.x - dinding.transform.position.x;
		float selisihY = titikTancap.y - dinding.transform.position.y;
		float sudut = -dinding.transform.eulerAngles.z;
		float sinus = Mathf.Sin(sudut * Mathf.PI / 180f);
		float cosinus = Mathf.Cos(sudut * Mathf.PI / 180f);
		float anchorX = selisihX * cosinus - selisihY * sinus;
		float anchorY = selisihX * sinus + selisihY * cosinus;
		balls = new ArrayList();
		int indeks = 0;
		Vector3 posisiBola = titikTancap;
		while (indeks < 40)
		{
			GameObject bola = (GameObject)UnityEngine.Object.Instantiate(ballPrefab, posisiBola, Quaternion.identity);
			DistanceJoint2D sambungan = (DistanceJoint2D)bola.gameObject.GetComponent(typeof(DistanceJoint2D));
			sambungan.enabled = true;
			sambungan.distance = ((BoxCollider2D)bola.gameObject.GetComponent(typeof(BoxCollider2D))).size.x * 2f;
			if (indeks > 0)
			{
				GameObject bolaSebelumnya = balls[indeks - 1] as GameObject;
				sambungan.connectedBody = bolaSebelumnya.gameObject.rigidbody2D;
			}
			else
			{
				sambungan.connectedBody = badanDinding.rigidbody2D;
				sambungan.connectedAnchor = new Vector2(anchorX, anchorY);
			}
			balls.Add(bola.gameObject);
			posisiBola -= -bantuan.transform.right * ((BoxCollider2D)bola.gameObject.GetComponent(typeof(BoxCollider2D))).size.x * 2f;
			indeks++;
			if (!(Vector2.Distance(titikTancap, posisiBola) <= distance))
			{
				bola.gameObject.AddComponent(typeof(HingeJoint2D));
				((HingeJoint2D)bola.gameObject.GetComponent(typeof(HingeJoint2D))).enabled = true;
				((HingeJoint2D)bola.gameObject.GetComponent(typeof(HingeJoint2D))).connectedBody = ((Motor)gameObject.GetComponent(typeof(Motor))).body_motor.gameObject.rigidbody2D;
				((HingeJoint2D)bola.gameObject.GetComponent(typeof(HingeJoint2D))).connectedAnchor = new Vector2(-2f, 1f);
				indeks = 200;
			}
		}
		jenisjaring = 1;
	}

	/// <summary>
	/// Builds a free chain for a right-facing body. The first ball at ujungJaring has its distance
	/// joint disabled, its z set to 0 and gravity scale 0.5, so that end hangs loose. The rest are
	/// laid back toward the body one spacing apart along -bantuan.right, each joined to the
	/// previous ball.
	/// </summary>
	public virtual void tembak2_kanan(Vector3 ujungJaring)
	{
		balls = new ArrayList();
		int indeks = 0;
		Vector3 posisiBola = ujungJaring;
		while (indeks < 40)
		{
			GameObject bola = (GameObject)UnityEngine.Object.Instantiate(ballPrefab, posisiBola, Quaternion.identity);
			DistanceJoint2D sambungan = (DistanceJoint2D)bola.gameObject.GetComponent(typeof(DistanceJoint2D));
			sambungan.enabled = true;
			sambungan.distance = ((BoxCollider2D)bola.gameObject.GetComponent(typeof(BoxCollider2D))).size.x * 2f;
			if (indeks > 0)
			{
				GameObject bolaSebelumnya = balls[indeks - 1] as GameObject;
				sambungan.connectedBody = bolaSebelumnya.gameObject.rigidbody2D;
			}
			else
			{
				sambungan.enabled = false;
				bola.gameObject.transform.position = posisiBola;
				Vector3 posisiDatar = bola.gameObject.transform.position;
				posisiDatar.z = 0f;
				bola.gameObject.transform.position = posisiDatar;
				bola.gameObject.rigidbody2D.gravityScale = 0.5f;
			}
			balls.Add(bola.gameObject);
			posisiBola -= bantuan.transform.right * ((BoxCollider2D)bola.gameObject.GetComponent(typeof(BoxCollider2D))).size.x * 2f;
			indeks++;
			// indeks reaching 39 means balls 0 to 38 exist, 39 in all, and the last one made is
			// hinged to body_motor at (2, 1).
			if (indeks == 39)
			{
				bola.gameObject.AddComponent(typeof(HingeJoint2D));
				((HingeJoint2D)bola.gameObject.GetComponent(typeof(HingeJoint2D))).enabled = true;
				((HingeJoint2D)bola.gameObject.GetComponent(typeof(HingeJoint2D))).connectedBody = ((Motor)gameObject.GetComponent(typeof(Motor))).body_motor.gameObject.rigidbody2D;
				((HingeJoint2D)bola.gameObject.GetComponent(typeof(HingeJoint2D))).connectedAnchor = new Vector2(2f, 1f);
				indeks = 200;
			}
		}
		// A free chain lasts about half a second; waktudantimer removes it once this runs out.
		timerjaring = 0.5f;
		jenisjaring = 2;
	}

	/// <summary>
	/// Mirror of tembak2_kanan for a left-facing body, laying balls along +bantuan.right and
	/// hinging the 39th at (-2, 1).
	/// </summary>
	public virtual void tembak2_kiri(Vector3 ujungJaring)
	{
		balls = new ArrayList();
		int indeks = 0;
		Vector3 posisiBola = ujungJaring;
		while (indeks < 40)
		{
			GameObject bola = (GameObject)UnityEngine.Object.Instantiate(ballPrefab, posisiBola, Quaternion.identity);
			DistanceJoint2D sambungan = (DistanceJoint2D)bola.gameObject.GetComponent(typeof(DistanceJoint2D));
			sambungan.enabled = true;
			sambungan.distance = ((BoxCollider2D)bola.gameObject.GetComponent(typeof(BoxCollider2D))).size.x * 2f;
			if (indeks > 0)
			{
				GameObject bolaSebelumnya = balls[indeks - 1] as GameObject;
				sambungan.connectedBody = bolaSebelumnya.gameObject.rigidbody2D;
			}
			else
			{
				sambungan.enabled = false;
				bola.gameObject.transform.position = posisiBola;
				Vector3 posisiDatar = bola.gameObject.transform.position;
				posisiDatar.z = 0f;
				bola.gameObject.transform.position = posisiDatar;
				bola.gameObject.rigidbody2D.gravityScale = 0.5f;
			}
			balls.Add(bola.gameObject);
			posisiBola -= -bantuan.transform.right * ((BoxCollider2D)bola.gameObject.GetComponent(typeof(BoxCollider2D))).size.x * 2f;
			indeks++;
			if (indeks == 39)
			{
				bola.gameObject.AddComponent(typeof(HingeJoint2D));
				((HingeJoint2D)bola.gameObject.GetComponent(typeof(HingeJoint2D))).enabled = true;
				((HingeJoint2D)bola.gameObject.GetComponent(typeof(HingeJoint2D))).connectedBody = ((Motor)gameObject.GetComponent(typeof(Motor))).body_motor.gameObject.rigidbody2D;
				((HingeJoint2D)bola.gameObject.GetComponent(typeof(HingeJoint2D))).connectedAnchor = new Vector2(-2f, 1f);
				indeks = 200;
			}
		}
		timerjaring = 0.5f;
		jenisjaring = 2;
	}
}
