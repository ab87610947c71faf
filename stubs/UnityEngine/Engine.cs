// Stand-in for the Unity engine (not Unity itself): the one scene, the frame, level loads, time and chance.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	// What Unity's player does; the host (play/) registers its level builder and runs the frames.
	public static class Engine {
		public static readonly List<GameObject> scene = new List<GameObject>();
		public static Action<int> levels;
		public static int level;
		public static bool quit;
		internal static int? pending;
		static HashSet<(BoxCollider2D, BoxCollider2D)> tocando = new HashSet<(BoxCollider2D, BoxCollider2D)>();

		// Every object of the scene goes and the host's builder makes level n.
		public static void Load (int n) {
			scene.Clear();
			tocando.Clear();
			pending = null;
			level = n;
			levels(n);
		}

		public static void Frame () {
			foreach (var b in Behaviours())
				if (!b.started) {
					b.started = true;
					b.Call("Start");
				}
			Physics();
			foreach (var b in Behaviours()) b.Call("Update");
			foreach (var b in Behaviours()) b.Call("OnGUI");
			Input.down = false;
			if (pending != null) Load(pending.Value);
		}

		// One at a time, so that an object destroyed on the way gets no further calls.
		static IEnumerable<MonoBehaviour> Behaviours () {
			foreach (var g in scene.ToArray())
				foreach (var b in g.components.OfType<MonoBehaviour>().ToArray())
					if (scene.Contains(g)) yield return b;
		}

		// Bodies move, then each pair of boxes that has just begun to overlap, one of them with a body, is told on both sides.
		static void Physics () {
			foreach (var g in scene.ToArray()) g.rigidbody2D?.Step(Time.deltaTime);
			var cajas = scene.SelectMany(g => g.components.OfType<BoxCollider2D>()).ToList();
			var ahora = new HashSet<(BoxCollider2D, BoxCollider2D)>();
			var nuevos = new List<(BoxCollider2D, BoxCollider2D)>();
			for (int i = 0; i < cajas.Count; i++)
				for (int j = i + 1; j < cajas.Count; j++) {
					var par = (cajas[i], cajas[j]);
					if (par.Item1.gameObject == par.Item2.gameObject || par.Item1.rigidbody2D == null && par.Item2.rigidbody2D == null || !par.Item1.Overlaps(par.Item2)) continue;
					ahora.Add(par);
					if (!tocando.Contains(par)) nuevos.Add(par);
				}
			tocando = ahora;
			foreach (var (a, b) in nuevos) {
				Enter(a, b);
				Enter(b, a);
			}
		}

		static void Enter (Collider2D a, Collider2D b) {
			foreach (var m in a.gameObject.components.OfType<MonoBehaviour>().ToArray())
				if (scene.Contains(a.gameObject) && scene.Contains(b.gameObject)) m.Call("OnTriggerEnter2D", b);
		}
	}

	public static class Application {
		public static void LoadLevel (int index) { Engine.pending = index; }
		public static void Quit () { Engine.quit = true; }
	}

	public static class Time {
		public static float deltaTime { get { return 0.02f; } }
	}

	public static class Random {
		static System.Random r = new System.Random();
		public static int seed { set { r = new System.Random(value); } }
		public static float value { get { return (float)r.NextDouble(); } }
	}
}
