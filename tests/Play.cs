using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

// The engine stand-in and the game keep statics, as Unity does: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game through the start, as typed commands, on a PlayerPrefs file of the test's own.
public abstract class Play : IDisposable {
	readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
	protected Host host;

	// A new run in the Loading scene, with the game's statics as a fresh process has them.
	protected void Open(params string[] prefsLines) {
		File.WriteAllLines(prefs, prefsLines);
		GUIManager.islevelselection = false;
		GUIManager.isadmrevideo = false;
		Nosscript.isbo = false;
		host = new Host(prefs);
	}

	// A new run, through the Loading scene into GamePlay's first frame.
	protected string Start(params string[] prefsLines) {
		Open(prefsLines);
		return Run("wait 8", "wait 0.02");
	}

	protected string Run(params string[] commands) {
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		try {
			foreach (string command in commands) host.Do(command);
		} finally {
			Console.SetOut(console);
		}
		return output.ToString();
	}

	protected bool Active(string name) { return Run("show " + name).StartsWith(name + " active"); }

	// The value that `show` prints for a member of the object's components ("Component.member" for
	// a given one).
	protected string Value(string name, string member) {
		string[] path = member.Split('.');
		string line = Run("show " + name).Split('\n').SkipWhile(l => path.Length > 1 && l.TrimEnd() != "  " + path[0]).First(l => l.StartsWith("    " + path.Last() + " = "));
		return line.Substring(line.IndexOf(" = ") + 3).Trim().Trim('"');
	}

	protected float Number(string name, string member) { return float.Parse(Value(name, member), CultureInfo.InvariantCulture); }

	protected float Yaw(string name) {
		string line = Run("show " + name).Split('\n')[0];
		return float.Parse(line.Split("rotation (")[1].Split(", ")[1], CultureInfo.InvariantCulture);
	}

	protected string StartLevel(int level) { return Run("click GUIManager level" + level, "wait 5.1"); }

	protected string PassCheckpoints(int level, int count) {
		return Run(Enumerable.Range(0, count).SelectMany(j => new[] { "enter Player L" + level + "C" + j, "wait 0.02" }).ToArray());
	}

	public void Dispose() { File.Delete(prefs); }
}
