// Plain stand-in for the few UnityEngine members the game calls; no renderer, physics or input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }

		/// <summary>
		/// Unlike Unity, which names the copy with a (Clone) suffix and copies its children too,
		/// this keeps the original's name and gives the copy a Transform with no children.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Component
		{
			GameObject g = new GameObject(original.name);
			g.components = original.gameObject.components.Select(c => c.CopyTo(g)).ToList();
			return g.GetComponent<T>();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal virtual Component CopyTo(GameObject g)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = g;
			return c;
		}
	}

	public class MonoBehaviour : Component {
		/// <summary>
		/// Runs the routine to its end at once, ignoring what it yields, whereas Unity resumes a
		/// coroutine over later frames.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			while(routine.MoveNext()) {}
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			AddComponent(components.Contains(typeof(RectTransform)) ? typeof(RectTransform) : typeof(Transform));
			foreach(Type t in components.Where(t => t != typeof(RectTransform))) AddComponent(t);
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>
		/// Only sets the flag, whereas Unity also calls OnEnable or OnDisable on the object's
		/// scripts.
		/// </summary>
		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void BroadcastMessage(string method)
		{
			foreach(MonoBehaviour m in components.OfType<MonoBehaviour>().ToArray())
			{
				MethodInfo f = m.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.EmptyTypes);
				if(f != null) f.Invoke(m, null);
			}
			foreach(Transform t in transform.children.ToArray()) t.gameObject.BroadcastMessage(method);
		}
	}

	public class Transform : Component {
		internal List<Transform> children = new List<Transform>();
		public Transform parent { get; private set; }
		public Vector3 localPosition;
		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public Transform FindChild(string n)
		{
			return children.FirstOrDefault(c => c.name == n);
		}

		public void SetParent(Transform p, bool worldPositionStays)
		{
			if(parent != null) parent.children.Remove(this);
			parent = p;
			p.children.Add(this);
		}

		internal override Component CopyTo(GameObject g)
		{
			Transform t = (Transform)base.CopyTo(g);
			t.parent = null;
			t.children = new List<Transform>();
			return t;
		}
	}

	public class RectTransform : Transform {
		public Vector2 sizeDelta;
		public Rect rect { get { return new Rect { width = sizeDelta.x, height = sizeDelta.y }; } }
	}

	public struct Rect {
		public float width, height;
	}

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z = 0)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Color {
		public float r, g, b, a;
	}

	public struct Color32 {
		public byte r, g, b, a;

		public static implicit operator Color(Color32 c)
		{
			return new Color { r = c.r / 255f, g = c.g / 255f, b = c.b / 255f, a = c.a / 255f };
		}
	}

	public class Sprite : Object {}

	public class SpriteRenderer : Component {
		public Sprite sprite;
		public string sortingLayerName;
		public int sortingOrder;
	}

	// Sprites are the PNG files under Resources/ in the program's folder, named after their files.
	public static class Resources {
		public static T Load<T>(string path) where T : Object, new()
		{
			return LoadAll<T>(Path.GetDirectoryName(path)).FirstOrDefault(s => s.name == Path.GetFileName(path));
		}

		public static T[] LoadAll<T>(string path) where T : Object, new()
		{
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			if(!Directory.Exists(dir)) return new T[0];
			return Directory.GetFiles(dir, "*.png").Order().Select(f => new T { name = Path.GetFileNameWithoutExtension(f) }).ToArray();
		}
	}

	public static class Debug {
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Mathf {
		public static float Abs(float f)
		{
			return Math.Abs(f);
		}
	}
}
