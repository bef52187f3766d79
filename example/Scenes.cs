// What the engine's scene files would hold: the objects of scene 0 "Loading" and scene 1
// "GamePlay", with their components and references, built in the order that Awake needs.
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	/// <summary>
	/// Scene indices follow this array, and Application.LoadLevel(string) looks names up in it.
	/// </summary>
	public static readonly string[] Names = { "Loading", "GamePlay" };

	public static void Build(int index) {
		// Any index but 0 builds GamePlay; Engine.LoadScene has already refused indices outside
		// Names.
		if (index == 0) {
			Loading();
		} else {
			GamePlay();
		}
	}

	static GameObject Obj(string name, bool active = true, string tag = "Untagged") {
		// The constructor registers the object with the engine; while a scene is being built
		// SetActive(true) awakens nothing, so each Awake waits until the whole scene exists.
		GameObject o = new GameObject(name) { tag = tag };
		o.SetActive(active);
		return o;
	}

	static GameObject[] Objs(string name, int count, bool active) {
		return Enumerable.Range(0, count).Select(i => Obj(name + "[" + i + "]", active)).ToArray();
	}

	static GameObject Trigger(string name, bool active = true, string tag = "Untagged") {
		GameObject o = Obj(name, active, tag);
		// Engine.Trigger hands this Collider to the other side; without it that side would receive
		// null.
		o.AddComponent<Collider>();
		return o;
	}

	static GameObject LoadingBar(string name, bool active) {
		GameObject bar = Obj(name, active);
		Loadinga loadinga = bar.AddComponent<Loadinga>();
		loadinga.fill = bar.AddComponent<Image>();
		// Starts the fill empty; an Image otherwise starts full.
		loadinga.fill.fillAmount = 0;
		return bar;
	}

	static void Loading() {
		LoadingBar("LoadingBar", true);
		Obj("LoadingHandler").AddComponent<LoadingHandler>();
	}

	static void GamePlay() {
		// After the build the engine awakens objects in creation order, so GameManager,
		// ScoreManager and SoundManager, which set their Instance in Awake, come before GUIManager
		// and everything after it.
		Changecam changecam = Obj("Changecam").AddComponent<Changecam>();
		changecam.OffectTypes = Objs("OffectTypes", 2, true);
		Obj("GameManager").AddComponent<GameManager>();
		Fill(Obj("ScoreManager").AddComponent<ScoreManager>());
		SoundManager sound = Obj("SoundManager").AddComponent<SoundManager>();
		sound.s1 = Objs("s1", 3, true).Select(o => o.AddComponent<AudioSource>()).ToArray();
		GUIManager gui = Obj("GUIManager").AddComponent<GUIManager>();
		InappPurchases inapp = Obj("Inapp").AddComponent<InappPurchases>();
		inapp.inapp = Objs("inapp", 2, true);
		// Fill only sees public fields, so this non-public field is set by reflection.
		typeof(GUIManager).GetField("Inapp", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(gui, inapp);

		GameObject player = Trigger("Player", true, "Player");
		player.AddComponent<Rigidbody>();
		gui.carset = player.AddComponent<RCC_CarControllerV3>();
		// Disabled, the car controller gets no Start or Update from the engine.
		gui.carset.enabled = false;
		player.AddComponent<Colliderrrrrover>().PlayerObject = player;
		gui.Player = changecam.Player = player;
		gui.playerCar = changecam.playerCar = player.transform;

		// Level n's root holds its ten checkpoints L<n>C0 … L<n>C9; only the first starts shown.
		gui.levelsArrayo = new GameObject[16];
		for (int n = 1; n <= 15; n++) {
			GameObject root = gui.levelsArrayo[n - 1] = Obj("levelsArrayo[" + (n - 1) + "]", false);
			root.AddComponent<Checkpointmanager>().ckharray = Enumerable.Range(0, 10).Select(j => {
				GameObject checkpoint = Trigger("L" + n + "C" + j, j == 0);
				checkpoint.transform.parent = root.transform;
				// Level n sits at x = n × 100 with checkpoints every 50 along z from 50 to 500, so
				// L3C4 is at (300, 0, 250).
				checkpoint.transform.position = new Vector3(n * 100, 0, j * 50 + 50);
				checkpoint.AddComponent<Chkpoindf>();
				return checkpoint;
			}).ToArray();
		}
		gui.levelsArrayo[15] = Obj("levelsArrayo[15]", false);
		LookAtTargetController arrow = Obj("Arrow").AddComponent<LookAtTargetController>();
		for (int n = 0; n < 10; n++) {
			Transform[] targets = gui.levelsArrayo[n].GetComponent<Checkpointmanager>().ckharray.Select(c => c.transform).ToArray();
			// Slot 0's checkpoints go into Target and slot n's into Target followed by n, up to
			// Target9; slots 10 to 15 get no arrow targets.
			typeof(LookAtTargetController).GetField(n == 0 ? "Target" : "Target" + n).SetValue(arrow, targets);
		}

		gui.opponentcars = new[] { Trigger("opponentcars[0]", false, "Enemytag"), Trigger("opponentcars[1]", false, "Enemytag") };
		Trigger("FinishLine").AddComponent<Enemywoh>();
		Trigger("Enemy", true, "Enemy");
		Trigger("posc", true, "posc");

		GameObject laps = Obj("Lap and CPSystem");
		laps.AddComponent<b>().NextScene = "GamePlay";
		laps.AddComponent<GUIText>();
		for (int i = 1; i <= 50; i++) {
			// Adds CP1 to CP50, each looked up by name in the assembly that holds CP1.
			Trigger("CP" + i).AddComponent(typeof(CP1).Assembly.GetType("CP" + i));
		}
		Trigger("Finish").AddComponent<Finish>();

		GameObject waves = Obj("Waves");
		// Nine vertices on a 3 × 3 grid at (i % 3, 0, i / 3); i = 5 gives (2, 0, 1).
		waves.AddComponent<MeshFilter>().mesh.vertices = Enumerable.Range(0, 9).Select(i => new Vector3(i % 3, 0, i / 3)).ToArray();
		waves.AddComponent<Waves>();
		Obj("Water").AddComponent<Renderer>().gameObject.AddComponent<WaterMovement>();
		Obj("ChangeWater").AddComponent<ChangeWater>().waters = Enumerable.Range(0, 3).Select(i => Obj("waters[" + i + "]", i == 0)).ToArray();

		gui.isloading = LoadingBar("isloading", false);
		Obj("FPSDisplay").AddComponent<FPSDisplay>();
		GameObject terrain = Obj("Terrain");
		terrain.AddComponent<TerrainCollider>();
		Obj("Colli").AddComponent<Colli>().chk = terrain.AddComponent<Terrain>();
		Trigger("Nos").AddComponent<Nosscript>();

		gui.grageCarsArray = Objs("grageCarsArray", 5, false);
		gui.selection = Objs("selection", 5, false);
		gui.playselection = Objs("playselection", 6, false);
		gui.playlock = Objs("playlock", 4, false);
		gui.allcames = Objs("allcames", 3, true);
		// Filled last, so that only references nothing above has set get placeholder objects.
		Fill(changecam);
		Fill(gui);
	}

	// Each reference still unset: a plain object named after its field, holding a Text where the
	// field is one. Objects that the code only ever hides start shown; those it shows start hidden.
	static void Fill(MonoBehaviour script) {
		// Only public instance fields whose value is null; value-type fields are never null, and
		// fields of types other than GameObject and Text stay null.
		foreach (FieldInfo field in script.GetType().GetFields().Where(f => !f.IsStatic && f.GetValue(script) == null)) {
			if (field.FieldType == typeof(GameObject)) {
				// Names such as level12lock, lock3, mainmenuecam and internetnotworking start
				// active; lock12, with two digits, starts hidden like every other name.
				field.SetValue(script, Obj(field.Name, Regex.IsMatch(field.Name, @"^(level\d+lock|lock\d|mainmenuecam|internetnotworking)$")));
			} else if (field.FieldType == typeof(Text)) {
				field.SetValue(script, Obj(field.Name).AddComponent<Text>());
			}
		}
	}
}
