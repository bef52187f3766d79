using UnityEngine;

/// <summary>
/// Receives CP1 to CP50 and Finish by message name. CurrentCP counts checkpoints passed in order
/// this lap, and CurrentLap counts from 1.
/// </summary>
[System.Serializable]
public class b : MonoBehaviour {
	public int NumberOfLaps;

	public int NumberOfCPs;

	public bool ShowLap;

	public string NextScene;

	private int CurrentLap;

	private int CurrentCP;

	public b() {
		this.NumberOfLaps = 3;
		// This must equal the number of checkpoints placed. With 3, the finish counts only after
		// CP1, CP2 and CP3 in that order. Above 50 it can never be reached. With 0, every crossing
		// of the finish counts.
		this.NumberOfCPs = 1;
		this.ShowLap = true;
		// Starting at 1 makes the label read "Lap 1 / 3" before the finish is first crossed.
		this.CurrentLap = 1;
	}

	public virtual void Update() {
		if (this.ShowLap) {
			// This needs a GUIText on the same object. The text is rebuilt every frame, for
			// example "Lap 2 / 3".
			this.GetComponent<GUIText>().text = (((("Lap " + CurrentLap) + " / ") + NumberOfLaps));
		} else {
			this.GetComponent<GUIText>().text = " ";
		}
	}

	public virtual void CP1() {
		// CPn advances only when CurrentCP equals n-1. Skipped, early or repeated checkpoints
		// change nothing, so passing CP3 before CP2 has no effect.
		if (this.CurrentCP == 0) {
			this.CurrentCP++;
		}
	}

	public virtual void CP2() {
		if (this.CurrentCP == 1) {
			this.CurrentCP++;
		}
	}

	public virtual void CP3() {
		if (this.CurrentCP == 2) {
			this.CurrentCP++;
		}
	}

	public virtual void CP4() {
		if (this.CurrentCP == 3) {
			this.CurrentCP++;
		}
	}

	public virtual void CP5() {
		if (this.CurrentCP == 4) {
			this.CurrentCP++;
		}
	}

	public virtual void CP6() {
		if (this.CurrentCP == 5) {
			this.CurrentCP++;
		}
	}

	public virtual void CP7() {
		if (this.CurrentCP == 6) {
			this.CurrentCP++;
		}
	}

	public virtual void CP8() {
		if (this.CurrentCP == 7) {
			this.CurrentCP++;
		}
	}

	public virtual void CP9() {
		if (this.CurrentCP == 8) {
			this.CurrentCP++;
		}
	}

	public virtual void CP10() {
		if (this.CurrentCP == 9) {
			this.CurrentCP++;
		}
	}

	public virtual void CP11() {
		if (this.CurrentCP == 10) {
			this.CurrentCP++;
		}
	}

	public virtual void CP12() {
		if (this.CurrentCP == 11) {
			this.CurrentCP++;
		}
	}

	public virtual void CP13() {
		if (this.CurrentCP == 12) {
			this.CurrentCP++;
		}
	}

	public virtual void CP14() {
		if (this.CurrentCP == 13) {
			this.CurrentCP++;
		}
	}

	public virtual void CP15() {
		if (this.CurrentCP == 14) {
			this.CurrentCP++;
		}
	}

	public virtual void CP16() {
		if (this.CurrentCP == 15) {
			this.CurrentCP++;
		}
	}

	public virtual void CP17() {
		if (this.CurrentCP == 16) {
			this.CurrentCP++;
		}
	}

	public virtual void CP18() {
		if (this.CurrentCP == 17) {
			this.CurrentCP++;
		}
	}

	public virtual void CP19() {
		if (this.CurrentCP == 18) {
			this.CurrentCP++;
		}
	}

	public virtual void CP20() {
		if (this.CurrentCP == 19) {
			this.CurrentCP++;
		}
	}

	public virtual void CP21() {
		if (this.CurrentCP == 20) {
			this.CurrentCP++;
		}
	}

	public virtual void CP22() {
		if (this.CurrentCP == 21) {
			this.CurrentCP++;
		}
	}

	public virtual void CP23() {
		if (this.CurrentCP == 22) {
			this.CurrentCP++;
		}
	}

	public virtual void CP24() {
		if (this.CurrentCP == 23) {
			this.CurrentCP++;
		}
	}

	public virtual void CP25() {
		if (this.CurrentCP == 24) {
			this.CurrentCP++;
		}
	}

	public virtual void CP26() {
		if (this.CurrentCP == 25) {
			this.CurrentCP++;
		}
	}

	public virtual void CP27() {
		if (this.CurrentCP == 26) {
			this.CurrentCP++;
		}
	}

	public virtual void CP28() {
		if (this.CurrentCP == 27) {
			this.CurrentCP++;
		}
	}

	public virtual void CP29() {
		if (this.CurrentCP == 28) {
			this.CurrentCP++;
		}
	}

	public virtual void CP30() {
		if (this.CurrentCP == 29) {
			this.CurrentCP++;
		}
	}

	public virtual void CP31() {
		if (this.CurrentCP == 30) {
			this.CurrentCP++;
		}
	}

	public virtual void CP32() {
		if (this.CurrentCP == 31) {
			this.CurrentCP++;
		}
	}

	public virtual void CP33() {
		if (this.CurrentCP == 32) {
			this.CurrentCP++;
		}
	}

	public virtual void CP34() {
		if (this.CurrentCP == 33) {
			this.CurrentCP++;
		}
	}

	public virtual void CP35() {
		if (this.CurrentCP == 34) {
			this.CurrentCP++;
		}
	}

	public virtual void CP36() {
		if (this.CurrentCP == 35) {
			this.CurrentCP++;
		}
	}

	public virtual void CP37() {
		if (this.CurrentCP == 36) {
			this.CurrentCP++;
		}
	}

	public virtual void CP38() {
		if (this.CurrentCP == 37) {
			this.CurrentCP++;
		}
	}

	public virtual void CP39() {
		if (this.CurrentCP == 38) {
			this.CurrentCP++;
		}
	}

	public virtual void CP40() {
		if (this.CurrentCP == 39) {
			this.CurrentCP++;
		}
	}

	public virtual void CP41() {
		if (this.CurrentCP == 40) {
			this.CurrentCP++;
		}
	}

	public virtual void CP42() {
		if (this.CurrentCP == 41) {
			this.CurrentCP++;
		}
	}

	public virtual void CP43() {
		if (this.CurrentCP == 42) {
			this.CurrentCP++;
		}
	}

	public virtual void CP44() {
		if (this.CurrentCP == 43) {
			this.CurrentCP++;
		}
	}

	public virtual void CP45() {
		if (this.CurrentCP == 44) {
			this.CurrentCP++;
		}
	}

	public virtual void CP46() {
		if (this.CurrentCP == 45) {
			this.CurrentCP++;
		}
	}

	public virtual void CP47() {
		if (this.CurrentCP == 46) {
			this.CurrentCP++;
		}
	}

	public virtual void CP48() {
		if (this.CurrentCP == 47) {
			this.CurrentCP++;
		}
	}

	public virtual void CP49() {
		if (this.CurrentCP == 48) {
			this.CurrentCP++;
		}
	}

	public virtual void CP50() {
		if (this.CurrentCP == 49) {
			this.CurrentCP++;
		}
	}

	public virtual void Finish() {
		// Exact equality means a lap counts only when every checkpoint up to NumberOfCPs was
		// passed in sequence.
		if (this.CurrentCP == this.NumberOfCPs) {
			// The reset comes before Laps so the next lap starts again from CP1.
			this.CurrentCP = 0;
			this.Laps();
		}
	}

	public virtual void Laps() {
		// With 3 laps, the first two finishes raise CurrentLap to 2 and 3. The third loads
		// NextScene without incrementing, so the label stays "3 / 3".
		if (this.CurrentLap < this.NumberOfLaps) {
			this.CurrentLap++;
		} else {
			// NextScene must name a scene that is included in the build.
			Application.LoadLevel(this.NextScene);
		}
	}
}
