// Stand-in for the Unity engine's player loop: loads scenes that the start builds, runs frames
// (Awake, Start, Update, LateUpdate, OnGUI, due Invokes, Destroys, then a pending scene load) and
// hands triggers and key presses to the scripts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		internal class Pending {
			public MonoBehaviour target;
			public string method;
			public double due;
			public int frame = frames;
		}

		public static string[] sceneNames = new string[0];
		public static Action<int> buildScene;
		public static bool quit;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> toDestroy = new List<Object>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		internal static readonly HashSet<string> keysDown = new HashSet<string>();
		internal static readonly List<string> labels = new List<string>();
		static readonly HashSet<string> keysNext = new HashSet<string>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static double now;
		static int frames;
		internal static int pendingLoad = -1;
		static bool building;

		public static IReadOnlyList<string> Labels { get { return labels; } }

		// A new run: no scene, time at 0, nothing pending.
		public static void Reset() {
			Unload();
			now = 0;
			Time.timeScale = 1;
			Time.deltaTime = 0;
			pendingLoad = -1;
			quit = false;
			keysNext.Clear();
			labels.Clear();
		}

		// Every object goes, the new scene is built, then each active object is awoken in order.
		public static void LoadScene(int index) {
			if (index < 0 || index >= sceneNames.Length) {
				Debug.Log("Scene " + index + " couldn't be loaded: it is not in the build");
				return;
			}
			Unload();
			Application.loadedLevel = index;
			building = true;
			buildScene(index);
			building = false;
			foreach (GameObject o in objects.ToList()) Wake(o);
		}

		static void Unload() {
			foreach (GameObject o in objects) o.destroyed = true;
			objects.Clear();
			invokes.Clear();
			toDestroy.Clear();
		}

		internal static void Wake(GameObject o) {
			if (building || o.destroyed || !o.activeInHierarchy) return;
			foreach (MonoBehaviour behaviour in o.components.OfType<MonoBehaviour>().ToList()) {
				if (!behaviour.awoken) {
					behaviour.awoken = true;
					Call(behaviour, "Awake");
				}
			}
			foreach (Transform child in o.transform.children.ToList()) Wake(child.gameObject);
		}

		public static GameObject Named(string name) { return objects.FirstOrDefault(o => o.name == name); }

		public static void PressKey(string name) { keysNext.Add(name); }

		// Scripts read the time at the frame's start; the clock moves on before the due Invokes,
		// which run at the earliest in the frame after the one that asked for them.
		public static void Frame(double seconds) {
			frames++;
			keysDown.UnionWith(keysNext);
			keysNext.Clear();
			Time.deltaTime = (float)seconds * Time.timeScale;
			foreach (MonoBehaviour behaviour in Live()) {
				if (!behaviour.started) {
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
			Each("Update");
			Each("LateUpdate");
			labels.Clear();
			Each("OnGUI");
			now += seconds * Time.timeScale;
			foreach (Pending pending in invokes.Where(p => p.due <= now + 1e-6 && p.frame < frames).ToList()) {
				invokes.Remove(pending);
				if (!pending.target.IsGone) Call(pending.target, pending.method);
			}
			foreach (Object obj in toDestroy.ToList()) Kill(obj);
			toDestroy.Clear();
			keysDown.Clear();
			if (pendingLoad != -1) {
				int index = pendingLoad;
				pendingLoad = -1;
				LoadScene(index);
			}
		}

		static List<MonoBehaviour> Live() {
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
		}

		// Skips what an earlier callback of the same phase switched off or destroyed.
		static void Each(string method) {
			foreach (MonoBehaviour behaviour in Live()) {
				if (behaviour.started && behaviour.enabled && !behaviour.IsGone && behaviour.gameObject.activeInHierarchy) Call(behaviour, method);
			}
		}

		static void Kill(Object obj) {
			obj.destroyed = true;
			// A plain type test: o == null would already hold for the object just marked destroyed.
			GameObject o = obj as GameObject;
			if ((object)o == null) return;
			objects.Remove(o);
			o.transform.parent = null;
			foreach (Transform child in o.transform.children.ToList()) Kill(child.gameObject);
		}

		// A's collider enters or leaves B's trigger: both sides hear of it, each with the other's collider.
		public static void Trigger(GameObject a, GameObject b, string message) {
			if (a == null || b == null || !a.activeInHierarchy || !b.activeInHierarchy) return;
			Collider colliderA = a.GetComponent<Collider>(), colliderB = b.GetComponent<Collider>();
			Hear(b, message, colliderA);
			Hear(a, message, colliderB);
		}

		static void Hear(GameObject o, string message, Collider other) {
			foreach (MonoBehaviour behaviour in o.components.OfType<MonoBehaviour>().ToList()) if (behaviour.enabled) Call(behaviour, message, other);
		}

		// Calls a method of any visibility by name; an exception is printed, as the engine's console would.
		internal static bool Call(MonoBehaviour target, string name, params object[] args) {
			Type type = target.GetType();
			MethodInfo method;
			if (!methods.TryGetValue((type, name), out method)) {
				method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
				methods[(type, name)] = method;
			}
			if (method == null) return false;
			try {
				method.Invoke(target, method.GetParameters().Length == 0 ? null : new object[] { args.FirstOrDefault() });
			} catch (TargetInvocationException e) {
				Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + type.Name + "." + name + ")");
			}
			return true;
		}
	}
}
