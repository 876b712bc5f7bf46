// The build list and its scenes, built in code as Unity's scene files would hold them: just the objects,
// components, children and public fields that the scripts look up or read, with blank named sprites,
// clips and styles. One world unit is 48 pixels under a camera of orthographicSize 5.
using UnityEngine;

public static partial class Scenes
{
	public static void Register()
	{
		Engine.Scenes.Clear();
		Engine.Scenes.Add(("MenuAwal", MenuAwal));
		for (int i = 1; i < 76; i++)
		{
			int level = i;
			Engine.Scenes.Add(("Level" + level, () => Level(level)));
		}
		Engine.Scenes.Add(("MenuUtamaInteraktif", MenuUtamaInteraktif));
		Engine.Scenes.Add(("MenuUtamaFix", MenuUtamaFix));
		Engine.Scenes.Add(("Menu", Menu));
		Engine.Scenes.Add(("MenuLevelInteraktif", MenuLevelInteraktif));
		Engine.Scenes.Add(("MenuLevelInteraktif2", MenuLevelInteraktif2));
		Engine.Scenes.Add(("MenuLevelFix", MenuLevelFix));
		Engine.Scenes.Add(("MenuLevel", MenuLevel));
		Engine.Scenes.Add(("MenuLevel1", MenuLevel1));
		Engine.Scenes.Add(("MenuIntruksiFix", MenuIntruksiFix));
		Engine.Scenes.Add(("MenuCredit", MenuCredit));
	}

	static GameObject Obj(string name, float x = 0, float y = 0, Transform parent = null)
	{
		var go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	static SpriteRenderer Show(GameObject go, string sprite)
	{
		var renderer = go.AddComponent<SpriteRenderer>();
		renderer.sprite = new Sprite(sprite);
		return renderer;
	}

	static BoxCollider2D Box(GameObject go, float width, float height)
	{
		var box = go.AddComponent<BoxCollider2D>();
		box.size = new Vector2(width, height);
		return box;
	}

	static GUIStyle Style(string name) => new GUIStyle { name = name };

	static GameObject MainCamera(float x, float y)
	{
		var go = Obj("Main Camera", x, y);
		go.transform.position = new Vector3(x, y, -10);
		go.tag = "MainCamera";
		go.AddComponent<Camera>();
		return go;
	}

	// A menu scene's camera, with the background music that follows it.
	static void MenuCamera(float x, float y)
	{
		MainCamera(x, y);
		var music = Obj("SoundBG").AddComponent<AudioSource>();
		(music.clip, music.loop) = (new AudioClip("MusikMenu"), true);
		music.Play();
		music.gameObject.AddComponent<SoundBGControl>();
	}

	static GameObject Button(string name, float x, float y, float width, float height)
	{
		var go = Obj(name, x, y);
		Show(go, name);
		Box(go, width, height);
		return go;
	}

	static void MenuAwal()
	{
		MainCamera(0, 0);
		Show(Obj("Splash"), "Splash");
		Obj("MenuAwalFix").AddComponent<MenuAwalFix>();
	}

	// Play, Sound, Facebook, Twitter, Instructions and Quit, in the camera's view about x -93, where the
	// main menu's cloud drifts, and the main menu script T that reads them.
	static void MainMenu<T>() where T : MonoBehaviour
	{
		MenuCamera(-93, 0);
		Show(Obj("Background", -93, 0), "BackgroundMenu");
		var b = new[]
		{
			Button("PlayButton", -93, 1.5f, 3, 1.2f), Button("SoundButton", -99, -3.5f, 1.2f, 1.2f), Button("FacebookButton", -97, -3.5f, 1.2f, 1.2f),
			Button("TwiterButton", -89, -3.5f, 1.2f, 1.2f), Button("IntruksiButton", -93, -0.5f, 3, 1.2f), Button("QuitButton", -87, -3.5f, 1.2f, 1.2f),
		};
		dynamic menu = Obj("MenuUtama").AddComponent<T>();
		(menu.PlayButton, menu.SoundButton, menu.FacebookButton, menu.TwiterButton, menu.IntruksiButton, menu.QuitButton) = (b[0], b[1], b[2], b[3], b[4], b[5]);
		(menu.SoundSprite1, menu.SoundSprite2, menu.customGuiStyle99) = (new Sprite("SoundOn"), new Sprite("SoundOff"), Style("Loading"));
	}

	// The main menu, with the demo bike hanging from a ceiling (its body turned up, so that the net anchors
	// up and to the left of it) and the drifting cloud.
	static void MenuUtamaInteraktif()
	{
		MainMenu<MenuUtamaInteraktif>();
		var demo = Player(-86, -1.5f);
		demo.GetComponent<MenuGame>().enabled = false;
		demo.AddComponent<AnimasiMenu>();
		GameObject.Find("body_motor").transform.rotation = Quaternion.Euler(0, 0, 100);
		Solid("Langit", "tanah", -87, 4, 6, 1).AddComponent<Rigidbody2D>();
		FollowCamera(Camera.main.gameObject, demo, GameObject.Find("Background").transform, 1000, 1000, 1000, 1000);
		Rope(demo);
		Show(Obj("Awan", -93, 4), "Awan").gameObject.AddComponent<AnimasiAwan>();
	}

	static void MenuUtamaFix()
	{
		MainMenu<MenuUtamaFix>();
		var ads = Obj("Iklan");
		ads.AddComponent<MenuAds>();
		ads.AddComponent<AdStandIn>();
	}

	static void Menu()
	{
		MenuCamera(0, 0);
		Obj("MenuUtama").AddComponent<MenuUtama>().customGuiStyle = Style("Start");
	}

	// The strip of instruction pages, dragged within x -39..6.
	static void MenuIntruksiFix()
	{
		MenuCamera(0, 0);
		var intruksi = Obj("Intruksi").AddComponent<Intruksi>();
		intruksi.Menu = Obj("Menu", 6, 0);
		Show(intruksi.Menu, "Intruksi");
		(intruksi.customGuiStyle1, intruksi.customGuiStyle99) = (Style("Back"), Style("Loading"));
	}

	static void MenuCredit()
	{
		MenuCamera(0, 0);
		Obj("Credit").AddComponent<CreditMenuFix>().customGuiStyle99 = Style("Credit");
	}
}
