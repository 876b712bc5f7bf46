/*
 * Follows a target inside a bounded area, moves the background with it, and drives the game's
 * sounds. Each frame Update reads state from the player's GameOver, MenuGame and MotorSpeed
 * components. While play is on it follows the target, and once play ends it plays a one-time lose
 * or win clip. It mutes the looping engine sound on end or pause and bends its pitch and volume.
 * Other scripts call the Suara methods for one-shot effects at given positions.
 */
using UnityEngine;

[System.Serializable]
public class Camera2 : MonoBehaviour {
	public GameObject player;
	public Transform target;
	public Transform batas_kamera_kiri_bawah;
	public Transform batas_kamera_atas_kanan;
	public Transform Background;
	public AudioClip clipp1;
	public AudioClip clipp2;
	public AudioClip clipp3;
	public AudioClip clipp4;
	public AudioClip clipp5;
	public AudioClip clipp6;
	public AudioClip clipp7;
	public AudioClip clipp8;
	public AudioSource Suara1;
	public bool sekali1 = true;
	public bool sekali2 = true;
	public int MuteUtama = 1;
	public void Start() {
		// The engine loop is created in code, so the object needs no AudioSource of its own. It
		// starts at pitch 1 and volume 0.5, the low end of the range Update keeps.
		Suara1 = gameObject.AddComponent(typeof(AudioSource)) as AudioSource;
		Suara1.audio.clip = clipp1;
		Suara1.pitch = 1;
		Suara1.volume = 0.5f;
		Suara1.audio.loop = true;
		Suara1.audio.Play();
		sekali1 = true;
		sekali2 = true;
		MuteUtama = PlayerPrefs.GetInt("Sound");
		print("loko==="+((MenuGame)player.gameObject.GetComponent(typeof(MenuGame))).enabled);
		// Start2 goes by SendMessage to the components on this object, and only when the player's
		// MenuGame is enabled.
		if (((MenuGame)player.gameObject.GetComponent(typeof(MenuGame))).enabled) gameObject.SendMessage("Start2");
	}
	
	public void OnDestroy() {
	}
	
	public void SuaraMuncrat(Vector3 pos) {
		AudioSource.PlayClipAtPoint(clipp8, pos);
	}
	
	public void SuaraUnstable(Vector3 pos) {
		AudioSource.PlayClipAtPoint(clipp6, pos);
	}
	
	public void SuaraAkselerasi(Vector3 pos) {
		AudioSource.PlayClipAtPoint(clipp7, pos);
	}
	
	public void SuaraJaring() {
		AudioSource.PlayClipAtPoint(clipp4, transform.position);
	}
	
	public void SuaraJaring2() {
		Vector3 pos = ((MotorSpeed)player.gameObject.GetComponent(typeof(MotorSpeed))).body_motor.transform.position;
		AudioSource.PlayClipAtPoint(clipp5, pos);
	}
	
	public void Update() {
		if (((GameOver)player.gameObject.GetComponent(typeof(GameOver))).ceksemua()) {
			if (!((MenuGame)player.gameObject.GetComponent(typeof(MenuGame))).pause) {
				// Each axis is followed separately: past a bound the camera stops on that axis
				// while the other axis can still move.
				if (cekbatasX()) {
					Vector3 posisi = transform.position;
					posisi.x = target.transform.position.x;
					transform.position = posisi;
					Vector3 posisiLatar = Background.transform.position;
					posisiLatar.x = target.transform.position.x;
					Background.transform.position = posisiLatar;
				}
				if (cekbatasY()) {
					Vector3 posisi = transform.position;
					// The camera sits 2 units above the target, and cekbatasY tests the same
					// offset point.
					posisi.y = target.transform.position.y + 2;
					transform.position = posisi;
					Vector3 posisiLatar = Background.transform.position;
					posisiLatar.y = target.transform.position.y + 2;
					Background.transform.position = posisiLatar;
				}
			}
		} else {
			// sekali1 and sekali2 let each end clip and its showcuk message happen one time, and
			// only Start resets them.
			if (((GameOver)player.gameObject.GetComponent(typeof(GameOver))).TimeGameOver > 0 && sekali1) {
				Vector3 pos = ((MotorSpeed)player.gameObject.GetComponent(typeof(MotorSpeed))).body_motor.transform.position;
				AudioSource.PlayClipAtPoint(clipp2, pos);
				gameObject.SendMessage("showcuk");
				sekali1 = false;
			}
			if (((GameOver)player.gameObject.GetComponent(typeof(GameOver))).TimeMenang > 0 && sekali2) {
				AudioSource.PlayClipAtPoint(clipp3, transform.position);
				gameObject.SendMessage("showcuk");
				sekali2 = false;
			}
		}
		if (((GameOver)player.gameObject.GetComponent(typeof(GameOver))).bb || ((GameOver)player.gameObject.GetComponent(typeof(GameOver))).Menang) {
			// On game end the mute is set once, while the pause branch below sets it every frame.
			if (!Suara1.mute) {
				Suara1.mute = true;
				AudioListener.pause = true;
			}
		} else if (((MenuGame)player.gameObject.GetComponent(typeof(MenuGame))).pause) {
			Suara1.mute = true;
			AudioListener.pause = true;
		} else Suara1.mute = false;
		if (((MotorSpeed)player.gameObject.GetComponent(typeof(MotorSpeed))).arahatas) {
			if (!(Suara1.pitch >= 1.5f)) {
				Suara1.pitch = Suara1.pitch + 0.01f;
				// Volume follows pitch as pitch minus 0.5, so pitch 1.2 gives 0.7 and the cap 1.5
				// gives 1.0. The 0.01 step is applied per frame, so how fast the pitch rises
				// depends on frame rate.
				Suara1.volume = Suara1.pitch - 1 + 0.5f;
			}
		} else if (!(Suara1.pitch <= 1)) {
			Suara1.pitch = Suara1.pitch - 0.01f;
			Suara1.volume = Suara1.pitch - 1 + 0.5f;
		}
	}
	
	public bool cekbatasX() {
		float x = target.transform.position.x;
		float batasKiri = batas_kamera_kiri_bawah.transform.position.x;
		float batasKanan = batas_kamera_atas_kanan.transform.position.x;
		// The comparisons are strict, so a target exactly on a bound counts as outside.
		return x > batasKiri && x < batasKanan;
	}
	
	public bool cekbatasY() {
		float y = target.transform.position.y + 2;
		float batasBawah = batas_kamera_kiri_bawah.transform.position.y;
		float batasAtas = batas_kamera_atas_kanan.transform.position.y;
		return y > batasBawah && y < batasAtas;
	}
}
