// Stand-in for Unity's engine (UnityEngine), not Unity itself: objects, components and the frame loop,
// with only the members that the scripts call and the few that the host needs to build a stage and run frames.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		internal bool destroyed;

		// A copy of the object in the scene, its components copied and bound to the copy.
		public static Object Instantiate(Object original) {
			GameObject o = (GameObject)original;
			GameObject copy = new GameObject(o.name);
			copy.tag = o.tag;
			copy.components.Clear();
			foreach (Component c in o.components) copy.components.Add(c.CopyTo(copy));
			return copy;
		}

		// Takes an object out of the scene, or a component off its object.
		public static void Destroy(Object obj) {
			obj.destroyed = true;
			if (obj is GameObject g) Engine.scene.Remove(g);
			else ((Component)obj).gameObject.components.Remove((Component)obj);
		}
	}

	public class GameObject : Object {
		public string name;
		public string tag = "Untagged";
		bool active = true;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public Transform transform => GetComponent<Transform>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public bool activeSelf => active;
		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();
		public static GameObject Find(string name) => Engine.scene.FirstOrDefault(g => g.name == name);

		// A message to every behaviour on the object.
		internal void Send(string message, object arg) {
			foreach (MonoBehaviour b in GetComponents<MonoBehaviour>()) b.Send(message, arg);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		internal Component CopyTo(GameObject g) {
			Component c = (Component)MemberwiseClone();
			c.gameObject = g;
			return c;
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Transform parent;

		public void Rotate(float x, float y, float z) { eulerAngles += new Vector3(x, y, z); }
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public AudioSource audio => gameObject.GetComponent<AudioSource>();

		// Messages are found by name, private too, with or without their parameter.
		internal void Send(string message, object arg) {
			MethodInfo m = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { arg });
		}
	}

	public class AudioSource : Component {
		public bool mute;
		public bool isPlaying;
		public void Play() { isPlaying = true; }
	}

	public class Material {
		public Color color;
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	// The host's side of the player: the scene, one frame, focus.
	public static class Engine {
		public const float step = 0.02f;
		public static List<GameObject> scene = new List<GameObject>();
		static bool playing;

		public static void Frame() {
			if (!playing) {
				playing = true;
				Focus(true);
			}
			Input.NextFrame();
			Each(null, null);
			Physics.Step(Time.deltaTime);
			Each("Update", null);
			Each("OnGUI", null);
		}

		public static void Focus(bool focus) { Each("OnApplicationFocus", focus); }

		// Behaviours of active objects get Start once, then the message.
		static void Each(string message, object arg) {
			foreach (MonoBehaviour b in scene.SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList()) {
				if (b.destroyed || b.gameObject.destroyed || !b.gameObject.activeSelf) continue;
				if (!b.started) {
					b.started = true;
					b.Send("Start", null);
				}
				if (message == "OnGUI") GUIUtility.Reset();
				if (message != null) b.Send(message, arg);
			}
		}

		// An empty scene and the engine's defaults, for a new stage.
		public static void Reset() {
			scene.Clear();
			playing = false;
			Physics.Reset();
			Time.timeScale = 1;
			Input.touches = new Touch[0];
			Input.mouseHeld = false;
			Application.openedURLs.Clear();
			Application.quit = false;
		}
	}
}
