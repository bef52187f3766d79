using UnityEngine;
using System;

[System.Serializable]
public class ChangeWater : MonoBehaviour {
	public GameObject[] waters;

	private int currentIndex;

	public virtual void Update() {
		GameObject go;
		bool pressed = Input.anyKeyDown;
		if (pressed) {
			// Any key advances to the next water, wrapping from the last index back to 0.
			bool hasNext = (currentIndex < ((waters.Length - 1)));
			if (hasNext) {
				this.currentIndex++;
			} else {
				this.currentIndex = 0;
			}
			GameObject[] allWaters = this.waters;
			for (int index = 0; (index < allWaters.Length); index++) {
				go = allWaters[index];
				// All are deactivated first so only the selected one stays active.
				go.SetActiveRecursively(false);
			}
			this.waters[currentIndex].SetActiveRecursively(true);
		}
	}
}
