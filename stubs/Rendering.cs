// Stand-in for Unity's camera, renderers, sound and immediate-mode GUI. Nothing is drawn or heard: sprites,
// clips and styles are named blank placeholders, GUI records what was drawn this frame for the host to show,
// a sound played at a point is printed. Written from what the game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// Orthographic (size 5), on the 800 x 480 screen.
	public class Camera : Behaviour
	{
		const float orthographicSize = 5;

		public static Camera main => Engine.Objects.Find(o => o.tag == "MainCamera")?.GetComponent<Camera>();

		float UnitsPerPixel => 2 * orthographicSize / Screen.height;

		public Vector3 ScreenToWorldPoint(Vector3 p) => transform.position + new Vector3((p.x - Screen.width / 2) * UnitsPerPixel, (p.y - Screen.height / 2) * UnitsPerPixel, p.z);

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			var d = p - transform.position;
			return new Vector3(d.x / UnitsPerPixel + Screen.width / 2, d.y / UnitsPerPixel + Screen.height / 2, d.z);
		}
	}

	public class Renderer : Behaviour
	{
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class LineRenderer : Renderer
	{
		public Vector3[] positions = new Vector3[0];

		// Nothing is drawn: width and colours are not kept.
		public void SetWidth(float start, float end)
		{
		}

		public void SetColors(Color start, Color end)
		{
		}

		public void SetVertexCount(int count) => Array.Resize(ref positions, count);
		public void SetPosition(int index, Vector3 position) => positions[index] = position;
	}

	public class Sprite : Object
	{
		public Sprite(string name) => this.name = name;
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) => this.name = name;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1;
		public float volume = 1;
		public bool loop;
		public bool mute;

		// Nothing is heard.
		public void Play()
		{
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine("Sound: " + clip?.name);
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class GUIStyle
	{
		public string name = "";
	}

	public class GUISkin
	{
		public GUIStyle horizontalScrollbar;
		public GUIStyle horizontalScrollbarThumb;
	}

	// In OnGUI: GUI pixels, origin top-left, y down, offset by BeginGroup. A button is pressed in the frame in
	// which mouse button 0 is released inside it, after it went down inside it.
	public static class GUI
	{
		static readonly Stack<Vector2> groups = new Stack<Vector2>();

		public static int depth;
		public static GUISkin skin = new GUISkin();

		static Rect Draw(string kind, Rect r, GUIStyle style, string text)
		{
			foreach (var offset in groups)
			{
				r.x += offset.x;
				r.y += offset.y;
			}
			Engine.Drawn.Add(kind + " " + r + (style == null ? "" : " " + style.name) + (text == "" ? "" : " \"" + text + "\"")
				+ " at " + (int)(r.x + r.width / 2) + " " + (int)(Screen.height - r.y - r.height / 2));
			return r;
		}

		public static void Box(Rect position, string text) => Draw("box", position, null, text);
		public static void Box(Rect position, string text, GUIStyle style) => Draw("box", position, style, text);

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			var r = Draw("button", position, style, text);
			return Input.GetMouseButtonUp(0) && Inside(r, Input.mousePosition) && Inside(r, Engine.pressedAt);
		}

		static bool Inside(Rect r, Vector3 mouse) => r.Contains(new Vector2(mouse.x, Screen.height - mouse.y));

		public static float HorizontalScrollbar(Rect position, float value, float size, float leftValue, float rightValue)
		{
			Draw("scrollbar", position, skin.horizontalScrollbar, value.ToString("F1"));
			return value;
		}

		public static void BeginGroup(Rect position) => groups.Push(new Vector2(position.x, position.y));
		public static void EndGroup() => groups.Pop();
	}
}
