// Stand-in for the Unity engine: only the members that src/ calls, with the engine's frame loop.
// No rendering and no physics solver; what a player would see or hear is printed as one line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// Removes the object at once and only accepts a GameObject, unlike Unity, which destroys
		/// it after the current frame's updates.
		/// </summary>
		public static void Destroy(Object o) { GameObject.all.Remove((GameObject)o); }

		public static void DontDestroyOnLoad(Object o) { ((GameObject)o).kept = true; }

		public static GameObject Instantiate(GameObject o, Vector3 position, Quaternion rotation) {
			var g = new GameObject(o.name + "(Clone)") { tag = o.tag };
			g.transform.position = position;
			g.transform.rotation = rotation;
			foreach (var c in o.components) g.components.Add(c.Copy(g));
			return g;
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool kept;
		public bool activeSelf = true;
		public string tag = "Untagged";
		/// <summary>
		/// Unlike Unity, the transform is no component, so GetComponent&lt;Transform&gt;() gives
		/// null.
		/// </summary>
		public Transform transform = new Transform();

		public GameObject(string name) { this.name = name; all.Add(this); }

		/// <summary>
		/// Only sets the flag; Unity would also call OnEnable or OnDisable on the scripts.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		/// <summary>
		/// Awake and Start wait for the next frame's Wake here, whereas Unity runs Awake inside
		/// AddComponent on an active object.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		/// <summary>
		/// A method that no component has is ignored silently, where Unity's default reports an
		/// error for a missing receiver.
		/// </summary>
		public void SendMessage(string method, params object[] args) {
			foreach (var c in components.ToArray()) Call(c, method, args);
		}

		internal static void Call(object target, string method, params object[] args) {
			var m = target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m != null) m.Invoke(target, args);
		}

		internal bool live { get { return activeSelf && all.Contains(this); } }

		public static GameObject Find(string name) { return all.FirstOrDefault(g => g.activeSelf && g.name == name); }

		public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }

		public static GameObject[] FindGameObjectsWithTag(string tag) { return all.Where(g => g.activeSelf && g.tag == tag).ToArray(); }
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool started;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		internal Component Copy(GameObject g) {
			var c = (Component)MemberwiseClone();
			c.gameObject = g;
			c.started = false;
			return c;
		}
	}

	public class MonoBehaviour : Component {
		internal class Invocation { public MonoBehaviour owner; public float due; public Func<float> step; }
		internal static List<Invocation> timers = new List<Invocation>();

		void Add(float delay, Func<float> step) { timers.Add(new Invocation { owner = this, due = Time.time + delay, step = step }); }

		public void Invoke(string method, float time) { Add(time, () => { GameObject.Call(this, method); return -1; }); }

		public void InvokeRepeating(string method, float time, float repeatRate) { Add(time, () => { GameObject.Call(this, method); return repeatRate; }); }

		public void StartCoroutine(IEnumerator routine) {
			Func<float> step = () => routine.MoveNext() ? (routine.Current is WaitForSeconds w ? w.seconds : 0) : -1;
			float delay = step();
			if (delay >= 0) Add(delay, step);
		}
	}

	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform {
		public Vector3 position, forward;
		public Quaternion rotation = Quaternion.identity;

		/// <summary>
		/// Sets only the forward field and leaves rotation as it was, unlike Unity, which rotates
		/// the transform.
		/// </summary>
		public void LookAt(Transform target) { forward = (target.position - position).normalized; }
	}

	public struct Vector2 {
		public float x, y;
		public static Vector2 zero = new Vector2(0, 0);

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static Vector2 Lerp(Vector2 a, Vector2 b, float t) {
			t = Math.Clamp(t, 0, 1);
			return new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
		}

		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }

		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		public static Vector3 operator -(Vector3 a) { return a * -1; }

		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public Vector3 normalized {
			get {
				float m = (float)Math.Sqrt(x * x + y * y + z * z);
				return m > 0 ? this * (1 / m) : this;
			}
		}
	}

	public struct Quaternion {
		public float x, y, z, w;
		public static Quaternion identity = new Quaternion { w = 1 };

		public void Set(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;

		public void AddForce(Vector2 force) {
			velocity.x += force.x * Time.deltaTime;
			velocity.y += force.y * Time.deltaTime;
		}
	}

	public class Collision2D { public GameObject gameObject; }

	public class SpriteRenderer : Component { public bool enabled = true; }

	public class AudioSource : Component {
		public void Play() { Console.WriteLine("play " + gameObject.name); }

		public void Pause() { Console.WriteLine("pause " + gameObject.name); }

		public void PlayOneShot(AudioClip clip, float volume) { Console.WriteLine("sound " + clip.name); }
	}

	public class AudioClip : Object { }

	public class Sprite : Object { }

	public class Texture2D : Object { }

	/// <summary>
	/// Values live in memory and vanish when the process ends, unlike Unity, which saves them to
	/// disk.
	/// </summary>
	public static class PlayerPrefs {
		static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out int v) ? v : defaultValue; }

		public static void SetInt(string key, int value) { values[key] = value; }
	}

	public static class Time {
		public static float fixedDeltaTime = 0.02f, timeScale = 1, deltaTime = 0.02f, time;
	}

	public static class Random {
		static System.Random random = new System.Random();

		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Application {
		public static List<(string name, Action layout)> scenes = new List<(string, Action)>();
		public static int loadedLevel;
		public static string loadedLevelName;
		public static Action endOfFrame;
		static int next = -1;

		public static void LoadLevel(int index) { next = index; }

		public static void LoadLevel(string name) {
			int i = scenes.FindIndex(s => s.name == name);
			if (i < 0) Console.WriteLine("no scene " + name);
			else next = i;
		}

		public static void OpenURL(string url) { Console.WriteLine("open " + url); }

		static void Each(IEnumerable<Component> scripts, string method) {
			foreach (var c in scripts) if (c.gameObject.live) GameObject.Call(c, method);
		}

		static IEnumerable<Component> Live() { return GameObject.all.Where(g => g.activeSelf).SelectMany(g => g.components).ToList(); }

		static void Wake() {
			var fresh = Live().Where(c => !c.started).ToList();
			fresh.ForEach(c => c.started = true);
			Each(fresh, "Awake");
			Each(fresh, "Start");
		}

		public static void Frame() {
			Wake();
			Time.deltaTime = Time.fixedDeltaTime * Time.timeScale;
			if (Time.deltaTime > 0 && next < 0) Each(Live(), "FixedUpdate");
			Each(Live(), "Update");
			foreach (var b in Live().OfType<Rigidbody2D>()) {
				b.transform.position.x += b.velocity.x * Time.deltaTime;
				b.transform.position.y += b.velocity.y * Time.deltaTime;
			}
			Time.time += Time.deltaTime;
			MonoBehaviour.timers.RemoveAll(t => !GameObject.all.Contains(t.owner.gameObject));
			foreach (var t in MonoBehaviour.timers.ToList()) {
				if (t.due > Time.time + 0.001f || !GameObject.all.Contains(t.owner.gameObject)) continue;
				float delay = t.step();
				if (delay < 0) MonoBehaviour.timers.Remove(t);
				else t.due += delay;
			}
			if (endOfFrame != null) endOfFrame();
			if (next < 0) return;
			loadedLevel = next;
			loadedLevelName = scenes[next].name;
			next = -1;
			GameObject.all.RemoveAll(g => !g.kept);
			Console.WriteLine("scene " + loadedLevelName);
			scenes[loadedLevel].layout();
			Wake();
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component { public string text; }

	public class Image : Component { public Sprite sprite; }
}
