// Stand-in for the Unity engine's object model (UnityEngine): objects, components, the life cycle
// and PlayerPrefs, with only the members that the game's scripts and the start call. Nothing is
// rendered, played or simulated; the frame loop that drives it is in Engine.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;
		public virtual string name { get; set; }
		internal virtual bool IsGone { get { return destroyed; } }

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj) { Engine.toDestroy.Add(obj); }

		// A destroyed object, and each of its components, compares equal to null.
		public static bool operator ==(Object a, Object b) {
			bool aNull = (object)a == null || a.IsGone, bNull = (object)b == null || b.IsGone;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) {
			activeSelf = value;
			// Switching an object on only runs pending Awakes and switching it off runs nothing;
			// Unity also calls OnEnable and OnDisable.
			if (value) Engine.Wake(this);
		}

		public void SetActiveRecursively(bool value) {
			SetActive(value);
			foreach (Transform child in transform.children.ToList()) child.gameObject.SetActiveRecursively(value);
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }

		// Runs the component's constructor, and its Awake at once when the object is active.
		public Component AddComponent(Type type) {
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			Engine.Wake(this);
			return component;
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }

		public void SendMessage(string methodName) {
			bool received = false;
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList()) received |= Engine.Call(behaviour, methodName);
			if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name) {
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		internal override bool IsGone { get { return destroyed || gameObject.destroyed; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		// Runs the named method after the given seconds of scaled time.
		public void Invoke(string methodName, float time) {
			Engine.invokes.Add(new Engine.Pending { target = this, method = methodName, due = Engine.now + time });
		}
	}

	public class Transform : Component {
		/// <summary>
		/// One position per transform: a parent's position is never added, and moving a parent
		/// leaves its children in place, unlike Unity.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		// The scenes never turn a parent, so the local rotation is the rotation.
		public Quaternion localRotation { get { return rotation; } set { rotation = value; } }

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
	}

	public class Collider : Behaviour { }
	public class TerrainCollider : Collider { }
	public class Terrain : Behaviour { }
	public class Rigidbody : Component { public bool isKinematic; }
	public class Animator : Behaviour { }
	public class GUIText : Behaviour { public string text = ""; }
	public class MeshFilter : Component { public Mesh mesh = new Mesh(); }
	public class Renderer : Component { public Material material = new Material(); }

	public class AudioSource : Behaviour {
		public bool mute;
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying never returns to false, whereas Unity clears it when the clip ends or is
		/// stopped.
		/// </summary>
		public void Play() { isPlaying = true; }
	}

	public class Mesh : Object {
		Vector3[] points = new Vector3[0];
		// A copy each way, as in the engine.
		public Vector3[] vertices { get { return (Vector3[])points.Clone(); } set { points = (Vector3[])value.Clone(); } }
		/// <summary>
		/// Empty here; Unity computes the normals.
		/// </summary>
		public void RecalculateNormals() { }
		public override string ToString() { return "vertices [" + string.Join(", ", points) + "]"; }
	}

	public class Material : Object {
		public Color color = new Color(1, 1, 1, 1);
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1, 1);
		public override string ToString() {
			return "color " + color + " offset " + mainTextureOffset + " tiling " + mainTextureScale;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)Engine.now; } }
		public static float timeScale = 1;
	}

	public enum KeyCode { Escape }

	public static class Input {
		public static bool anyKeyDown { get { return Engine.keysDown.Count > 0; } }
		public static bool GetKeyDown(KeyCode key) { return Engine.keysDown.Contains(key.ToString()); }
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }

		// The scene is loaded at the end of the frame.
		public static void LoadLevel(int index) { Engine.pendingLoad = index; }
		/// <summary>
		/// A name not in Names gives -1, which the engine reads as no pending load, so the call is
		/// dropped silently where Unity reports an error.
		/// </summary>
		public static void LoadLevel(string name) { Engine.pendingLoad = Array.IndexOf(Engine.sceneNames, name); }
		public static void OpenURL(string url) { Console.WriteLine("Application.OpenURL " + url); }

		public static void Quit() {
			Console.WriteLine("Application.Quit");
			Engine.quit = true;
		}
	}

	// Ints by key, kept as KEY=VALUE lines in a file: read at first use, written by Save.
	public static class PlayerPrefs {
		static string file = "PlayerPrefs.txt";
		static SortedDictionary<string, int> values;

		public static void Open(string path) {
			file = path;
			values = null;
		}

		public static SortedDictionary<string, int> All {
			get {
				if (values == null) {
					values = new SortedDictionary<string, int>();
					if (File.Exists(file)) {
						foreach (string[] pair in File.ReadAllLines(file).Select(l => l.Split('=')).Where(p => p.Length == 2)) {
							values[pair[0]] = int.Parse(pair[1]);
						}
					}
				}
				return values;
			}
		}

		public static int GetInt(string key, int defaultValue = 0) {
			int value;
			return All.TryGetValue(key, out value) ? value : defaultValue;
		}
		public static void SetInt(string key, int value) { All[key] = value; }
		public static bool HasKey(string key) { return All.ContainsKey(key); }
		public static void Save() { File.WriteAllLines(file, All.Select(p => p.Key + "=" + p.Value)); }
	}

	public static class Screen {
		/// <summary>
		/// Always a fixed 1920 × 1080, unlike Unity, which reports the real screen.
		/// </summary>
		public static int width { get { return 1920; } }
		public static int height { get { return 1080; } }
	}

	public enum TextAnchor { UpperLeft }
	public class GUIStyleState { public Color textColor; }

	public class GUIStyle {
		public TextAnchor alignment;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI {
		/// <summary>
		/// Records only the text for the show command; position and style are ignored and nothing
		/// is drawn.
		/// </summary>
		public static void Label(Rect position, string text, GUIStyle style) { Engine.labels.Add(text); }
	}
}
