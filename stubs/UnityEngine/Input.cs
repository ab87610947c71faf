// Stand-in for the Unity engine (not Unity itself): a phone's screen, its touches, the camera and the immediate GUI.
using System.Linq;

namespace UnityEngine {
	public enum TouchPhase { Began, Stationary, Ended, Canceled }

	public struct Touch {
		public TouchPhase phase;
	}

	// One finger at most; as in Unity, the first touch also drives the mouse.
	public static class Input {
		static bool dedo;
		static Vector3 punto;
		internal static bool down;

		// The host lays a finger on a pixel point, or lifts it with null; it begins in the next frame.
		public static void Press (Vector3? point) {
			dedo = down = point != null;
			if (dedo) punto = point.Value;
		}

		public static Touch[] touches {
			get { return dedo ? new[] { new Touch { phase = down ? TouchPhase.Began : TouchPhase.Stationary } } : new Touch[0]; }
		}
		public static bool GetMouseButton (int button) { return button == 0 && dedo; }
		public static bool GetMouseButtonDown (int button) { return button == 0 && down; }
		public static Vector3 mousePosition { get { return punto; } }
	}

	public static class Screen {
		public static int width { get { return 800; } }
		public static int height { get { return 600; } }
	}

	// Orthographic: orthographicSize is half the screen's height in world units.
	public class Camera : Component {
		public float orthographicSize { get { return 5f; } }

		public static Camera main {
			get { return Engine.scene.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		// Pixels from the bottom left to world units.
		public Vector3 ScreenToWorldPoint (Vector3 position) {
			float unidad = 2f * orthographicSize / Screen.height;
			var c = transform.position;
			return new Vector3(c.x + (position.x - Screen.width / 2f) * unidad, c.y + (position.y - Screen.height / 2f) * unidad, position.z);
		}
	}

	public static class GUI {
		public static Color contentColor { get; set; }

		// True in the frame the mouse goes down inside position; GUI y is measured from the top.
		public static bool Button (Rect position, string text) {
			float x = Input.mousePosition.x, y = Screen.height - Input.mousePosition.y;
			return Input.GetMouseButtonDown(0) && x >= position.x && x <= position.x + position.width && y >= position.y && y <= position.y + position.height;
		}
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
		public static Color yellow { get { return new Color(1f, 1f, 0f, 1f); } }
		public static Color cyan { get { return new Color(0f, 1f, 1f, 1f); } }
	}
}
