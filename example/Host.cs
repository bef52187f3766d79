// The start: plays the engine's part for the game's scripts and no more. It builds the scenes
// (Scenes.cs), begins in scene 0, runs frames and takes one command a line (README.md).
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

public class Host {
	/// <summary>
	/// PlayerPrefs open before any scene is built, so Awake methods that read prefs see the stored
	/// values; the scene table must be set before LoadScene(0), which builds and wakes the first
	/// scene.
	/// </summary>
	public Host(string prefsFile) {
		PlayerPrefs.Open(prefsFile);
		Engine.Reset();
		Engine.sceneNames = Scenes.Names;
		Engine.buildScene = Scenes.Build;
		Engine.LoadScene(0);
	}

	public bool Ended { get { return Engine.quit; } }

	public static void Main(string[] args) {
		Host host = new Host(args.Length > 0 ? args[0] : "PlayerPrefs.txt");
		string line;
		// Runs until the scripts quit or input ends; each command is echoed after "> " so its
		// output follows it.
		while (!host.Ended && (line = Console.ReadLine()) != null) {
			Console.WriteLine("> " + line);
			host.Do(line);
		}
		PlayerPrefs.Save();
	}

	// Runs one command; what it and the scripts print goes to standard output.
	public void Do(string line) {
		// Splits on whitespace but keeps a double-quoted run as one word without its quotes: show
		// "Lap and CPSystem" gives two words.
		string[] words = Regex.Matches(line, "\"([^\"]*)\"|\\S+").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
		try {
			switch (words.FirstOrDefault()) {
				case null:
					break;
				case "wait":
					// The optional third word is the frame rate; at the default 50 each frame is
					// 0.02 s, so wait 3.98 runs 199 frames.
					int fps = words.Length > 2 ? int.Parse(words[2]) : 50;
					for (int frame = (int)Math.Round(Number(words[1]) * fps); frame > 0 && !Ended; frame--) Engine.Frame(1.0 / fps);
					break;
				case "key":
					Engine.PressKey(words[1]);
					break;
				case "click":
					Find(words[1]).SendMessage(words[2]);
					break;
				case "enter":
				case "exit":
					Engine.Trigger(Find(words[1]), Find(words[2]), words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit");
					break;
				case "move":
					Find(words[1]).transform.position = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
					break;
				case "set":
					// The second word is Component.member, as in set GUIManager GUIManager.time
					// 1.5.
					Set(Find(words[1]), words[2].Split('.'), words[3]);
					break;
				case "show":
					if (words.Length > 1) {
						Show(Find(words[1]));
					} else {
						Console.WriteLine("scene " + Application.loadedLevel + " \"" + Scenes.Names[Application.loadedLevel] + "\" time " + Format(Time.time) + " timeScale " + Format(Time.timeScale));
						foreach (string label in Engine.Labels) Console.WriteLine("label \"" + label + "\"");
					}
					break;
				case "prefs":
					foreach (var pref in PlayerPrefs.All) Console.WriteLine(pref.Key + "=" + pref.Value);
					break;
				default:
					Console.WriteLine("commands: wait, key, click, enter, exit, move, set, show, prefs");
					break;
			}
		} catch (Exception e) {
			// A missing word, an unknown object or a bad number ends here as a line starting with
			// cannot, and the command loop goes on.
			Console.WriteLine("cannot " + line + ": " + e.Message);
		}
	}

	/// <summary>
	/// Invariant culture, so 0.02 parses with a dot whatever the machine's locale.
	/// </summary>
	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	// Any object of the scene by name, shown or hidden.
	static GameObject Find(string name) {
		GameObject o = Engine.Named(name);
		if (o == null) throw new ArgumentException("no object named " + name);
		return o;
	}

	static void Set(GameObject o, string[] path, string value) {
		// The component is matched by its simple type name and the member by name, the first of
		// each; enum values are given by name, as in set GameManager GameManager.mainstate GAME.
		Component component = o.GetComponents<Component>().First(c => c.GetType().Name == path[0]);
		MemberInfo member = component.GetType().GetMember(path[1]).First();
		Type type = member is FieldInfo ? ((FieldInfo)member).FieldType : ((PropertyInfo)member).PropertyType;
		object parsed = type.IsEnum ? Enum.Parse(type, value) : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		if (member is FieldInfo) {
			((FieldInfo)member).SetValue(component, parsed);
		} else {
			((PropertyInfo)member).SetValue(component, parsed);
		}
	}

	static void Show(GameObject o) {
		Console.WriteLine(o.name + (o.activeSelf ? " active" : " inactive") + " position " + o.transform.position + " rotation " + o.transform.rotation.eulerAngles);
		foreach (Component component in o.GetComponents<Component>()) {
			Console.WriteLine("  " + component.GetType().Name);
			foreach (MemberInfo member in component.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)) {
				if (member.DeclaringType == typeof(UnityEngine.Object) || member.DeclaringType == typeof(Component)) continue;
				if (member is FieldInfo) {
					Console.WriteLine("    " + member.Name + " = " + Format(((FieldInfo)member).GetValue(component)));
				} else if (member is PropertyInfo && ((PropertyInfo)member).GetIndexParameters().Length == 0) {
					Console.WriteLine("    " + member.Name + " = " + Format(((PropertyInfo)member).GetValue(component)));
				}
			}
		}
	}

	static string Format(object value) {
		// An engine object marked destroyed compares equal to null through its overloaded ==, so
		// it prints as null rather than by name.
		if (value == null || value is UnityEngine.Object && (UnityEngine.Object)value == null) return "null";
		if (value is GameObject) return ((GameObject)value).name;
		if (value is Component) return ((Component)value).name;
		if (value is string) return "\"" + value + "\"";
		// Strings are tested first so they print quoted instead of as a list of characters; arrays
		// and lists print as [a, b], with each item formatted the same way.
		if (value is IEnumerable) return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>().Select(Format)) + "]";
		return Convert.ToString(value, CultureInfo.InvariantCulture);
	}
}
