// Stand-in for the Unity engine (not Unity itself): objects, their components and the behaviours.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public virtual string name { get; set; }

		// The object leaves the scene at once; null or an object already gone does nothing.
		public static void Destroy (Object obj) {
			if (obj is GameObject g) Engine.scene.Remove(g);
		}

		// A copy in the scene, named <name>(Clone), with copies of the original's components, at that place.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			var origen = (GameObject)original;
			var copia = new GameObject(origen.name + "(Clone)");
			copia.components.Clear();
			foreach (var c in origen.components) {
				var nuevo = (Component)c.MemberwiseClone();
				nuevo.gameObject = copia;
				copia.components.Add(nuevo);
			}
			copia.transform.position = position;
			copia.transform.rotation = rotation;
			return copia;
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();

		// In the scene at once, unless it is a prefab: an object made only for copying.
		public GameObject (string name, bool prefab = false) {
			this.name = name;
			AddComponent<Transform>();
			if (!prefab) Engine.scene.Add(this);
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public T GetComponent<T> () where T : Component { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T> () where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public static GameObject Find (string name) { return Engine.scene.Find(g => g.name == name); }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody2D rigidbody2D { get { return gameObject.rigidbody2D; } }
		public override string name { get { return gameObject.name; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component {
		public Vector3 position { get; set; }
		public Quaternion rotation { get; set; }
	}

	public class MonoBehaviour : Component {
		internal bool started;

		// Start, Update, OnGUI and OnTriggerEnter2D are called by name, private ones too.
		internal void Call (string method, params object[] args) {
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
		}
	}

	// Nothing is drawn here, so the animations' parameters go nowhere.
	public class Animator : Component {
		public void SetBool (string name, bool value) { }
	}
}
