// Stand-in for Unity's object model: Object, GameObject, Component, Behaviour, MonoBehaviour and Transform,
// with only the members that the game's scripts, the example and the tests call. Engine.cs runs them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Instantiate((GameObject)original, position, rotation);

		public static void Destroy(Object obj) => Engine.destroys.Add(obj);

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed;
			bool bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();

		// A new object joins the running scene.
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Engine.Objects.Add(this);
		}

		public Transform transform { get; }
		public GameObject gameObject => this;
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
		public Collider2D collider2D => GetComponent<Collider2D>();
		public Renderer renderer => GetComponent<Renderer>();
		public AudioSource audio => GetComponent<AudioSource>();

		public static GameObject Find(string name) => Engine.Objects.Find(o => o.name == name && !o.destroyed);

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		public Component AddComponent(Type type) => Attach((Component)Activator.CreateInstance(type));
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		internal Component Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public void SendMessage(string methodName)
		{
			int received = 0;
			foreach (var script in components.FindAll(c => c is MonoBehaviour))
				if (Engine.Call((MonoBehaviour)script, methodName))
					received++;
			if (received == 0)
				Console.WriteLine("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public Rigidbody2D rigidbody2D => gameObject.rigidbody2D;
		public AudioSource audio => gameObject.audio;

		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		internal virtual Component Clone() => (Component)MemberwiseClone();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message) => Console.WriteLine(message);

		public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	// Position is the world position; a child keeps its offset from its parent. Rotation is about z, in degrees.
	public class Transform : Component
	{
		internal Vector3 localPosition;
		internal float angle;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			// The parent's rotation and scale play no part here, unlike Unity, where a child's
			// position turns and scales with its parent.
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}

		public Quaternion rotation
		{
			get => new Quaternion { angle = angle };
			// This is the object's own angle only, and right, up and TransformDirection use that
			// angle too. In Unity, rotation is the world rotation, which includes the parents'
			// turns.
			set => angle = value.angle;
		}

		public Vector3 eulerAngles => new Vector3(0, 0, ((angle % 360) + 360) % 360);
		public Vector3 right => TransformDirection(new Vector3(1, 0, 0));
		public Vector3 up => TransformDirection(new Vector3(0, 1, 0));

		public Transform parent
		{
			get => parentTransform;
			set
			{
				var world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		/// <summary>
		/// Only a direct child with exactly this name is found, whereas Unity's Find also takes
		/// paths such as "a/b".
		/// </summary>
		public Transform Find(string name) => children.Find(c => c.gameObject.name == name);

		public Vector3 TransformDirection(Vector3 direction)
		{
			float sin = Mathf.Sin(angle * Mathf.PI / 180), cos = Mathf.Cos(angle * Mathf.PI / 180);
			return new Vector3(direction.x * cos - direction.y * sin, direction.x * sin + direction.y * cos, direction.z);
		}
	}
}
