// The level scenes 1..75 (one builder): player1 on the ground, a wall tagged "tanah" within the net's reach
// ahead of it and one out of reach behind it, a "pasak" at x 30 and the finish at x 40, for `put` to carry
// the bike to.
using System;
using UnityEngine;

public static partial class Scenes
{
	// Every public GUIStyle field not yet set gets a style named after it.
	static void Styles(MonoBehaviour script)
	{
		// GetFields gives the public fields. Only GUIStyle fields that are still null get filled,
		// so styles assigned just before a call, as for MenuGame, are kept.
		foreach (var field in script.GetType().GetFields())
			if (field.FieldType == typeof(GUIStyle) && field.GetValue(script) == null)
				field.SetValue(script, Style(field.Name));
	}

	/// <summary>
	/// Obj sets the parent before the position, and the player root is still at the origin while
	/// parts are made, so x and y act as offsets from it.
	/// </summary>
	static GameObject Part(Transform player, string name, float x, float y, Type script = null, Action<GameObject> collider = null)
	{
		var part = Obj(name, x, y, player);
		part.tag = "Player";
		Show(part, name);
		part.AddComponent<Rigidbody2D>();
		collider?.Invoke(part);
		if (script != null)
			part.AddComponent(script);
		return part;
	}

	/// <summary>
	/// This builds a rectangle path centred on the object: Polygon(go, 0.4f, 0.6f) has corners at x
	/// ±0.2 and y ±0.3.
	/// </summary>
	static void Polygon(GameObject go, float width, float height) => go.AddComponent<PolygonCollider2D>().SetPath(0, new[]
	{
		new Vector2(-width / 2, -height / 2), new Vector2(width / 2, -height / 2), new Vector2(width / 2, height / 2), new Vector2(-width / 2, height / 2),
	});

	// player1: the bike, both rider sets (the second one mirrored), the net's helper and ball, the scripts.
	static GameObject Player(float x, float y)
	{
		var player = Obj("player1");
		player.tag = "Player";
		var p = player.transform;
		Part(p, "body_motor", 0, 0.9f, null, go => Box(go, 2, 0.3f));
		Part(p, "roda_belakang", -1, 0.35f, typeof(TumbukanBan2), go => Box(go, 0.8f, 0.8f));
		Part(p, "roda_depan", 1, 0.35f, typeof(TumbukanBan1), go => Box(go, 0.8f, 0.8f));
		Part(p, "xxxbelakang", -0.8f, 0.6f).AddComponent<HingeJoint2D>();
		Part(p, "xxxdepan", 0.8f, 0.6f).AddComponent<HingeJoint2D>();
		// There are two sets: "" with s = 1 and "2" with s = -1, so the x offsets flip. For
		// example, betis sits at x 0.35 and betis2 at -0.35, while the head sits at x 0 in both.
		foreach (var (set, s) in new[] { ("", 1), ("2", -1) })
		{
			Part(p, "badan" + set, s * -0.2f, 1.6f, set == "" ? typeof(TumbukanBadan1) : typeof(TumbukanBadan2), go => Polygon(go, 0.4f, 0.6f));
			Part(p, "betis" + set, s * 0.35f, 0.95f);
			Part(p, "kepala" + set, 0, 2.1f, set == "" ? typeof(TumbukanKepala1) : typeof(TumbukanKepala2), go => Polygon(go, 0.36f, 0.36f));
			Part(p, "paha" + set, s * 0.1f, 1.19f, null, go => Polygon(go, 0.5f, 0.18f));
			Part(p, "pundak" + set, s * -0.1f, 1.85f);
			Part(p, "sepatu" + set, s * 0.45f, 0.75f).AddComponent<HingeJoint2D>();
			Part(p, "tangan" + set, s * 0.5f, 1.6f).AddComponent<HingeJoint2D>();
		}
		var motor = player.AddComponent<Motor>();
		motor.bodymotor1_1 = Engine.Prefab(Obj("bodymotor1_1"));
		motor.bodymotor1_2 = Engine.Prefab(Obj("bodymotor1_2"));
		Show(motor.bodymotor1_1, "MotorKanan");
		Show(motor.bodymotor1_2, "MotorKiri");
		var jaring = player.AddComponent<Jaring>();
		jaring.bantuan = Obj("bantuan", 0, 0, p);
		jaring.ballPrefab = Engine.Prefab(Obj("bola"));
		Show(jaring.ballPrefab, "bola");
		Box(jaring.ballPrefab, 0.1f, 0.1f);
		jaring.ballPrefab.AddComponent<Rigidbody2D>();
		jaring.ballPrefab.AddComponent<DistanceJoint2D>().enabled = false;
		var menu = player.AddComponent<MenuGame>();
		(menu.customGuiStyle, menu.PausecustomGuiStyle1, menu.PausecustomGuiStyle2, menu.PausecustomGuiStyle3, menu.PausecustomGuiStyle4, menu.customGuiStyle99) =
			(Style("Pause"), Style("Resume"), Style("Retry"), Style("Menu"), Style("Next"), Style("Loading"));
		Styles(menu);
		player.AddComponent<GameOver>();
		player.AddComponent<MotorSpeed>();
		Styles(player.AddComponent<MultiTouch>());
		// The root moves last. Its children keep their offsets, so every part follows; for
		// example, body_motor ends at (x, y + 0.9).
		p.position = new Vector3(x, y, 0);
		return player;
	}

	// The Main Camera with Camera2 following body_motor between the two bounds, and the ad stand-in.
	static void FollowCamera(GameObject camera, GameObject player, Transform background, float left, float bottom, float right, float top)
	{
		var follow = camera.AddComponent<Camera2>();
		camera.AddComponent<AdStandIn>();
		(follow.player, follow.target, follow.Background) = (player, GameObject.Find("body_motor").transform, background);
		follow.batas_kamera_kiri_bawah = Obj("BatasKiriBawah", left, bottom).transform;
		follow.batas_kamera_atas_kanan = Obj("BatasKananAtas", right, top).transform;
		var clips = new[] { "Mesin", "Tabrak", "Menang", "Jaring", "Balik", "Hancur", "Akselerasi", "Muncrat" };
		// Clips go by index into the fields clipp1 to clipp8, from Mesin into clipp1 to Muncrat
		// into clipp8. Each of those public fields must exist on Camera2.
		for (int i = 0; i < clips.Length; i++)
			typeof(Camera2).GetField("clipp" + (i + 1)).SetValue(follow, new AudioClip(clips[i]));
	}

	static GameObject Solid(string name, string tag, float x, float y, float width, float height)
	{
		var go = Obj(name, x, y);
		go.tag = tag;
		Show(go, name);
		Box(go, width, height);
		return go;
	}

	static void Level(int n)
	{
		// The ground box is 2 high at y -1, so it spans y -2 to 0 and its top meets the player's y
		// 0. The wall at x 7 spans x 6 to 8, and the left wall spans x -26 to -24.
		var player = Player(0, 0);
		// The camera starts at (0, 2), level with the background, and its two bound objects stand
		// at (-10, -5) and (100, 20).
		FollowCamera(MainCamera(0, 2), player, Show(Obj("Background", 0, 2), "BackgroundLevel").transform, -10, -5, 100, 20);
		Solid("Ground", "tanah", 0, -1, 400, 2).AddComponent<Rigidbody2D>();
		Solid("Wall", "tanah", 7, 5, 2, 10).AddComponent<Rigidbody2D>();
		Solid("WallLeft", "tanah", -25, 5, 2, 10).AddComponent<Rigidbody2D>();
		// Pasak has no body, so the stub physics only reports its overlaps with objects that have
		// one.
		Solid("Pasak", "pasak", 30, 0.5f, 1, 1);
		Solid("Finish", "Untagged", 40, 1, 1, 2).AddComponent<Finish>();
		var tutorial = Obj("Tutorial").AddComponent<TutorialPlay>();
		(tutorial.IsiTutorial, tutorial.TargetMuncul) = ("Tutorial_" + n, 3);
		Styles(tutorial);
		Rope(player);
		LevelObjects(n);
	}

	static void Rope(GameObject player)
	{
		var line = Obj("Linerender");
		line.AddComponent<LineRenderer>();
		line.AddComponent<Linerender>().player = player;
	}

	// One of each level object, past the finish but the cannon and the boost pad. The cannon fires 1, 2 or 3
	// bullets: 1 in Level1, 2 in Level2, 3 in Level3, 1 in Level4 and so on.
	static void LevelObjects(int n)
	{
		var cannon = Obj("Meriam", 20, 1).AddComponent<Muncrat1>();
		Show(cannon.gameObject, "Meriam");
		(cannon.WaktuMuncrat, cannon.Tenaga, cannon.Jumlah) = (2, 50, (n - 1) % 3 + 1);
		cannon.Peluru = Engine.Prefab(Solid("Peluru", "Untagged", 0, 0, 0.2f, 0.2f));
		cannon.Peluru.AddComponent<Rigidbody2D>();
		cannon.Peluru.AddComponent<Muncrat2>().waktu = 20;
		// The roof Atap at (20, 4) is 4 wide and 2 high, so it spans x 18 to 22 above the cannon
		// at (20, 1).
		Solid("Atap", "tanah", 20, 4, 4, 2);

		var block = Solid("Unstable", "tanah", 50, 3, 1, 1);
		block.AddComponent<Rigidbody2D>();
		var unstable = block.AddComponent<Unstable1>();
		(unstable.SensorHANCUR, unstable.waktuhancur) = (true, 30);
		unstable.Pecahan = Engine.Prefab(Solid("Pecahan", "Untagged", 0, 0, 0.25f, 0.25f));
		unstable.Pecahan.AddComponent<Rigidbody2D>();
		unstable.Pecahan.AddComponent<Unstable2>().waktuhancur = 50;

		// The boost pad at x -20 lies behind the player, between it and the left wall at -25.
		var pad = Obj("Akselerasi", -20, 1).AddComponent<Akselerasi>();
		Show(pad.gameObject, "Akselerasi");
		(pad.jarak, pad.dorongan) = (3, 100);

		var spinner = Obj("Rotasi", 60, 3);
		Show(spinner, "Rotasi");
		spinner.AddComponent<Rigidbody2D>();
		spinner.AddComponent<Rotasi>().KecepatanSudut = 90;

		var platform = Obj("Platform", 70, 2);
		Show(platform, "Platform");
		platform.AddComponent<Rigidbody2D>();
		var moving = platform.AddComponent<Translasi2Arah>();
		(moving.TempatTujuan, moving.Kecepatan) = (Obj("TempatTujuan", 74, 4).transform, 1);

		var blink = Obj("Blink", 80, 3);
		Show(blink, "Blink");
		blink.AddComponent<Blink>();

		var poly = Obj("PolyRender", 90, 2);
		// With the stub's bounding box, this triangle collides as the box x 89 to 91, y 2 to 3.5
		// around (90, 2).
		poly.AddComponent<PolygonCollider2D>().SetPath(0, new[] { new Vector2(-1, 0), new Vector2(1, 0), new Vector2(0, 1.5f) });
		poly.AddComponent<LineRenderer>();
		poly.AddComponent<PolyRender>();
	}
}
