// A stand-in for the Unity engine (Unity 4 API): the objects of a level and their scripts.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal virtual bool Gone => false;

		// A destroyed object compares equal to null, as in the engine.
		public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : (object)a == b;
		public static bool operator !=(Object a, Object b) => !(a == b);
		static bool IsNull(Object o) => (object)o == null || o.Gone;

		// Copies a template into the running level: tag, contact radius, art and each script with its field values.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var from = original as GameObject ?? ((Component)original).gameObject;
			var copy = new GameObject(from.name + "(Clone)") { tag = from.tag, radius = from.radius };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.renderer.material.mainTexture = from.renderer.material.mainTexture;
			copy.renderer.material.mainTextureOffset = from.renderer.material.mainTextureOffset;
			foreach (var script in from.scripts)
				script.CopyTo(copy);
			Engine.Objects.Add(copy);
			return original is GameObject ? copy : copy.transform;
		}

		// Takes the object out t seconds from now, at the end of that frame; the earliest time set stands.
		public static void Destroy(Object obj, float t = 0)
		{
			var target = (GameObject)obj;
			target.dieAt = System.Math.Min(target.dieAt, Time.time + t);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		// The stand-in's contact sphere; 0 touches nothing.
		public float radius;
		public readonly Transform transform;
		public readonly Renderer renderer = new Renderer();
		internal readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		internal float dieAt = float.MaxValue;
		internal bool destroyed;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
		}

		internal override bool Gone => destroyed;

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			var script = new T { gameObject = this };
			scripts.Add(script);
			return script;
		}

		public Component GetComponent(string type) => scripts.Find(s => s.GetType().Name == type);

		public static GameObject FindGameObjectWithTag(string tag) => Engine.Objects.Find(g => g.tag == tag);
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.renderer;

		internal override bool Gone => gameObject.Gone;
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 forward => rotation * new Vector3(0, 0, 1);

		// Moves along the object's own axes.
		public void Translate(float x, float y, float z) => position += rotation * new Vector3(x, y, z);
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print(object message) => System.Console.WriteLine(message);

		// The engine finds Start, Update, OnCollisionEnter and OnGUI by name, private or not.
		internal void Call(string method, params object[] args) =>
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);

		internal void CopyTo(GameObject copy)
		{
			var script = (MonoBehaviour)MemberwiseClone();
			script.gameObject = copy;
			script.started = false;
			copy.scripts.Add(script);
		}
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Renderer
	{
		public Material material = new Material();
	}

	public class Material
	{
		public Texture mainTexture;
		public Vector2 mainTextureOffset;
	}

	public class Texture : Object
	{
	}

	public class MovieTexture : Texture
	{
		readonly float length;
		float end;

		public MovieTexture(float length) => this.length = length;

		public void Play() => end = Time.time + length;

		public bool isPlaying => Time.time < end;
	}

	public class AudioClip : Object
	{
	}
}
