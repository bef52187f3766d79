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
		bool show = true;
		if ((this.ShowLap == show)) {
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
		bool isNext = (this.CurrentCP == 0);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP2() {
		bool isNext = (this.CurrentCP == 1);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP3() {
		bool isNext = (this.CurrentCP == 2);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP4() {
		bool isNext = (this.CurrentCP == 3);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP5() {
		bool isNext = (this.CurrentCP == 4);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP6() {
		bool isNext = (this.CurrentCP == 5);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP7() {
		bool isNext = (this.CurrentCP == 6);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP8() {
		bool isNext = (this.CurrentCP == 7);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP9() {
		bool isNext = (this.CurrentCP == 8);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP10() {
		bool isNext = (this.CurrentCP == 9);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP11() {
		bool isNext = (this.CurrentCP == 10);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP12() {
		bool isNext = (this.CurrentCP == 11);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP13() {
		bool isNext = (this.CurrentCP == 12);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP14() {
		bool isNext = (this.CurrentCP == 13);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP15() {
		bool isNext = (this.CurrentCP == 14);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP16() {
		bool isNext = (this.CurrentCP == 15);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP17() {
		bool isNext = (this.CurrentCP == 16);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP18() {
		bool isNext = (this.CurrentCP == 17);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP19() {
		bool isNext = (this.CurrentCP == 18);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP20() {
		bool isNext = (this.CurrentCP == 19);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP21() {
		bool isNext = (this.CurrentCP == 20);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP22() {
		bool isNext = (this.CurrentCP == 21);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP23() {
		bool isNext = (this.CurrentCP == 22);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP24() {
		bool isNext = (this.CurrentCP == 23);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP25() {
		bool isNext = (this.CurrentCP == 24);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP26() {
		bool isNext = (this.CurrentCP == 25);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP27() {
		bool isNext = (this.CurrentCP == 26);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP28() {
		bool isNext = (this.CurrentCP == 27);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP29() {
		bool isNext = (this.CurrentCP == 28);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP30() {
		bool isNext = (this.CurrentCP == 29);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP31() {
		bool isNext = (this.CurrentCP == 30);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP32() {
		bool isNext = (this.CurrentCP == 31);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP33() {
		bool isNext = (this.CurrentCP == 32);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP34() {
		bool isNext = (this.CurrentCP == 33);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP35() {
		bool isNext = (this.CurrentCP == 34);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP36() {
		bool isNext = (this.CurrentCP == 35);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP37() {
		bool isNext = (this.CurrentCP == 36);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP38() {
		bool isNext = (this.CurrentCP == 37);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP39() {
		bool isNext = (this.CurrentCP == 38);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP40() {
		bool isNext = (this.CurrentCP == 39);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP41() {
		bool isNext = (this.CurrentCP == 40);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP42() {
		bool isNext = (this.CurrentCP == 41);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP43() {
		bool isNext = (this.CurrentCP == 42);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP44() {
		bool isNext = (this.CurrentCP == 43);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP45() {
		bool isNext = (this.CurrentCP == 44);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP46() {
		bool isNext = (this.CurrentCP == 45);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP47() {
		bool isNext = (this.CurrentCP == 46);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP48() {
		bool isNext = (this.CurrentCP == 47);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP49() {
		bool isNext = (this.CurrentCP == 48);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void CP50() {
		bool isNext = (this.CurrentCP == 49);
		if (isNext) {
			this.CurrentCP++;
		}
	}

	public virtual void Finish() {
		// Exact equality means a lap counts only when every checkpoint up to NumberOfCPs was
		// passed in sequence.
		bool allPassed = (this.CurrentCP == this.NumberOfCPs);
		if (allPassed) {
			// The reset comes before Laps so the next lap starts again from CP1.
			this.CurrentCP = 0;
			this.Laps();
		}
	}

	public virtual void Laps() {
		// With 3 laps, the first two finishes raise CurrentLap to 2 and 3. The third loads
		// NextScene without incrementing, so the label stays "3 / 3".
		bool moreLaps = (this.CurrentLap < this.NumberOfLaps);
		if (moreLaps) {
			this.CurrentLap++;
		} else {
			// NextScene must name a scene that is included in the build.
			Application.LoadLevel(this.NextScene);
		}
	}
}
