// The typed commands: each sets the input that Unity's player would get and runs frames (see README).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
	public static void Run(string line)
	{
		// Empty entries are dropped, so doubled spaces don't shift the word indexes. A blank line
		// leaves no words, so FirstOrDefault gives null and nothing runs.
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// F reads word i with the invariant culture, so the decimal point is always a dot. A
		// missing word throws IndexOutOfRangeException and a bad number throws FormatException;
		// both are caught below.
		float F(int i) => float.Parse(w[i], CultureInfo.InvariantCulture);
		// N falls back to the given count only when the word is absent: "frames" runs 1 frame,
		// while "frames 30" runs 30.
		int N(int i, int otherwise) => w.Length > i ? int.Parse(w[i]) : otherwise;
		try
		{
			switch (w.FirstOrDefault())
			{
				case null:
					break;
				case "frames":
					Frames(N(1, 1));
					break;
				case "key":
					// Key names match without regard to case, and an unknown name throws
					// ArgumentException. The key stays down for the given number of frames, then
					// one more frame runs with it up so the release is seen.
					var key = Enum.Parse<KeyCode>(w[1], true);
					Engine.Keys.Add(key);
					Frames(N(2, 1));
					Engine.Keys.Remove(key);
					Frames(1);
					break;
				case "click":
					Mouse(F(1), F(2), true);
					Mouse(F(1), F(2), false);
					break;
				case "drag":
					// The button is held for steps frames at points from the start toward the end,
					// then released at the end point in one more frame. For example, "drag 0 0 100
					// 0 4" holds at x 0, 25, 50 and 75 and releases at 100.
					int steps = N(5, 10);
					for (int i = 0; i < steps; i++)
						Mouse(F(1) + (F(3) - F(1)) * i / steps, F(2) + (F(4) - F(2)) * i / steps, true);
					Mouse(F(3), F(4), false);
					break;
				case "touch":
					// The touch is Began on the first frame and Stationary on the rest, then an
					// Ended frame follows. So "touch 5 5 3" runs 4 frames, and with 0 only the
					// Ended frame runs.
					int held = N(3, 1);
					for (int i = 0; i < held; i++)
						Touch(F(1), F(2), i == 0 ? TouchPhase.Began : TouchPhase.Stationary);
					Touch(F(1), F(2), TouchPhase.Ended);
					break;
				case "swipe":
					// Five frames run at fifths of the way from the start (Began, then Moved),
					// then Ended runs at the end point, six frames in all.
					for (int i = 0; i < 5; i++)
						Touch(F(1) + (F(3) - F(1)) * i / 5, F(2) + (F(4) - F(2)) * i / 5, i == 0 ? TouchPhase.Began : TouchPhase.Moved);
					Touch(F(3), F(4), TouchPhase.Ended);
					break;
				case "scene":
					Engine.Load(int.TryParse(w[1], out int index) ? index : w[1]);
					break;
				case "put":
					// The object name is every word between the command and the last two, so names
					// with spaces work: "put Main Camera 3 4" finds "Main Camera". Too few words
					// make the range throw an ArgumentException, which is caught below.
					var name = string.Join(" ", w[1..^2]);
					var go = GameObject.Find(name);
					if (go == null)
						Console.WriteLine("No object " + name);
					else
						go.transform.position = new Vector3(F(w.Length - 2), F(w.Length - 1), go.transform.position.z);
					break;
				case "look":
					Look();
					break;
				case "prefs":
					foreach (var k in w.Skip(1))
						Console.WriteLine(k + "=" + PlayerPrefs.GetInt(k));
					break;
				default:
					// Unknown commands share the bad-command message by throwing FormatException.
					throw new FormatException();
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
		{
			Console.WriteLine("Bad command: " + line + " (see README for the commands)");
		}
	}

	static void Frames(int count)
	{
		// Frames stop as soon as the game has quit, so no command runs frames past that point.
		for (int i = 0; i < count && !Engine.Quitted; i++)
			Engine.Frame();
	}

	static void Mouse(float x, float y, bool held)
	{
		Engine.MousePosition = new Vector3(x, y, 0);
		// The held state lasts past this frame until the next call, which is why click and drag
		// both end with the button released.
		Engine.MouseHeld = held;
		Frames(1);
	}

	static void Touch(float x, float y, TouchPhase phase)
	{
		Engine.Touches = new[] { new Touch(new Vector2(x, y), phase) };
		Frames(1);
		// Touches last one frame only, so later frames see none.
		Engine.Touches = new Touch[0];
	}

	// Each object of the scene, where it stands, what it shows and sounds; then what GUI drew in the last frame.
	static void Look()
	{
		Console.WriteLine("scene " + Engine.LoadedLevel + " " + Engine.Scenes[Engine.LoadedLevel].name + ", time scale " + Time.timeScale + ", audio paused " + AudioListener.pause);
		foreach (var go in Engine.Objects)
		{
			var t = go.transform;
			var text = go.name + " (" + t.position.x.ToString("F2") + ", " + t.position.y.ToString("F2") + ") rot " + t.eulerAngles.z.ToString("F0");
			if (go.GetComponent<SpriteRenderer>() is SpriteRenderer sr)
				text += !sr.enabled ? " hidden" : " sprite " + sr.sprite?.name + (sr.color.a < 1 ? " alpha " + sr.color.a.ToString("F2") : "");
			if (go.rigidbody2D is Rigidbody2D body && (body.velocity.magnitude > 0 || body.angularVelocity != 0))
				text += " moving " + body.velocity + " spinning " + body.angularVelocity.ToString("F1");
			if (go.audio is AudioSource a)
				text += " audio " + a.clip?.name + " pitch " + a.pitch.ToString("F2") + " volume " + a.volume.ToString("F2") + (a.mute ? " muted" : "");
			if (go.GetComponent<LineRenderer>() is LineRenderer line)
				text += " line of " + line.positions.Length + " points";
			// Without a main camera, the null-conditional gives null and the pattern below fails.
			// Otherwise, only points inside the screen get pixel coordinates.
			var at = Camera.main?.WorldToScreenPoint(t.position);
			if (at is Vector3 p && p.x >= 0 && p.x <= Screen.width && p.y >= 0 && p.y <= Screen.height)
				text += " at " + (int)p.x + " " + (int)p.y;
			Console.WriteLine(text);
		}
		foreach (var drawn in Engine.Drawn)
			Console.WriteLine("gui " + drawn);
	}
}
