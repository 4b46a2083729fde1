// Stand-in for Unity's engine (UnityEngine), not Unity itself: camera, box physics, input, GUI hit tests and
// the application. Only what the scripts call, plus the host's settings (input, screen, platform) and results.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine {

	public class Camera : Component {
		public Color backgroundColor;

		public static Camera mainCamera => Engine.scene.Where(g => g.tag == "MainCamera" && g.activeSelf).Select(g => g.GetComponent<Camera>()).FirstOrDefault();

		// A perspective ray, 60° vertical field of view, through a screen point (pixels from the bottom left).
		public Ray ScreenPointToRay(Vector2 p) {
			float tan = (float)Math.Tan(Math.PI / 6);
			float aspect = (float)Screen.width / Screen.height;
			Vector3 d = new Vector3((2 * p.x / Screen.width - 1) * tan * aspect, (2 * p.y / Screen.height - 1) * tan, 1);
			return new Ray(transform.position, Quaternion.Euler(transform.eulerAngles) * d);
		}
	}

	// A box of the object's position and localScale; rotation is ignored.
	public class Collider : Component {
		public bool isTrigger;
		internal Vector3 min => transform.position - transform.localScale / 2;
		internal Vector3 max => transform.position + transform.localScale / 2;
	}

	public class Collision {
		public GameObject gameObject { get; internal set; }
	}

	public enum ForceMode { Impulse }

	public class Rigidbody : Component {
		public float mass = 1;
		public Vector3 velocity;
		public void AddForce(Vector3 force, ForceMode mode) { velocity += force / mass; }
	}

	public static class Physics {
		public static Vector3 gravity;
		static HashSet<(Collider, Collider)> contacts;

		static Physics() { Reset(); }

		internal static void Reset() {
			gravity = new Vector3(0, -9.81f, 0);
			contacts = new HashSet<(Collider, Collider)>();
		}

		static List<Collider> Colliders() => Engine.scene.Where(g => g.activeSelf).SelectMany(g => g.GetComponents<Collider>()).ToList();

		// The nearest box that the ray crosses within the distance.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance) {
			hit = new RaycastHit();
			foreach (Collider c in Colliders()) {
				float near = 0, far = distance;
				for (int i = 0; i < 3 && near <= far; i++) {
					float t1 = (c.min[i] - origin[i]) / direction[i], t2 = (c.max[i] - origin[i]) / direction[i];
					if (float.IsNaN(t1) || float.IsNaN(t2)) continue;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near > far) continue;
				distance = near;
				hit.collider = c;
				hit.point = origin + direction * near;
			}
			return hit.collider != null;
		}

		static bool Overlap(Collider a, Collider b) {
			for (int i = 0; i < 3; i++) if (a.max[i] < b.min[i] || b.max[i] < a.min[i]) return false;
			return true;
		}

		// Moves each rigidbody, then tells a trigger or a solid box that a body touches it: Enter, then Stay.
		internal static void Step(float dt) {
			foreach (Rigidbody r in Engine.scene.Where(g => g.activeSelf).SelectMany(g => g.GetComponents<Rigidbody>())) {
				r.velocity += gravity * dt;
				r.transform.position += r.velocity * dt;
			}
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			List<Collider> all = Colliders();
			foreach (Collider body in all.Where(c => c.gameObject.rigidbody != null))
				foreach (Collider other in all) {
					if (other == body || body.gameObject.destroyed || other.gameObject.destroyed || !Overlap(body, other)) continue;
					string phase = contacts.Contains((body, other)) ? "Stay" : "Enter";
					now.Add((body, other));
					if (other.isTrigger) other.gameObject.Send("OnTrigger" + phase, body);
					else other.gameObject.Send("OnCollision" + phase, new Collision { gameObject = body.gameObject });
				}
			contacts = now;
		}
	}

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	// The host sets the touches and the mouse before a frame.
	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static bool mouseHeld;
		static bool wasHeld, down;

		public static int touchCount => touches.Length;
		public static bool GetMouseButton(int button) => mouseHeld;
		public static bool GetMouseButtonDown(int button) => down;

		internal static void NextFrame() {
			down = mouseHeld && !wasHeld;
			wasHeld = mouseHeld;
			GUI.clickUsed = false;
			GUI.labels.Clear();
		}
	}

	public static class Screen {
		public static int width = 800, height = 480;
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime => Engine.step * timeScale;
	}

	public class GUISkin {
	}

	// Nothing is drawn: the controls answer a click and keep their labels for the host to read.
	public static class GUI {
		public static GUISkin skin;
		public static List<string> labels = new List<string>();
		internal static bool clickUsed;

		public static void Box(Rect position, string text) {
		}
		public static bool Button(Rect position, string text) => Clicked(position, text);
		public static bool Toggle(Rect position, bool value, string text) => Clicked(position, text) ? !value : value;

		// True in the frame the mouse goes down inside the rect, for the first control that takes it.
		static bool Clicked(Rect position, string text) {
			labels.Add(text);
			if (clickUsed || !Input.GetMouseButtonDown(0) || !position.Contains(GUIUtility.mouse)) return false;
			clickUsed = true;
			return true;
		}
	}

	public static class GUIUtility {
		internal static Vector2 mouse;	// the mouse in GUI space (y from the top), turned back by the pivots

		internal static void Reset() { mouse = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y); }

		public static void RotateAroundPivot(float angle, Vector2 pivot) {
			double a = -angle * Math.PI / 180;
			float dx = mouse.x - pivot.x, dy = mouse.y - pivot.y;
			mouse = new Vector2(pivot.x + (float)(dx * Math.Cos(a) - dy * Math.Sin(a)), pivot.y + (float)(dx * Math.Sin(a) + dy * Math.Cos(a)));
		}
	}

	public enum SystemLanguage { English, Japanese }

	public enum RuntimePlatform { Android, IPhonePlayer }

	public static class Application {
		public static RuntimePlatform platform;
		public static List<string> openedURLs = new List<string>();
		public static bool quit;	// the host's frame loop ends

		public static SystemLanguage systemLanguage => CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "ja" ? SystemLanguage.Japanese : SystemLanguage.English;

		public static void OpenURL(string url) {
			Console.WriteLine("  OpenURL " + url);
			openedURLs.Add(url);
		}
		public static void Quit() { quit = true; }
	}
}
