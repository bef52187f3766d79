using UnityEngine;
using System;

[System.Serializable]
public class ChangeWater : MonoBehaviour {
	public GameObject[] waters;

	private int currentIndex;

	public virtual void Update() {
		if (Input.anyKeyDown) {
			// Any key advances to the next water, wrapping from the last index back to 0.
			if (currentIndex < waters.Length - 1) {
				this.currentIndex++;
			} else {
				this.currentIndex = 0;
			}
			foreach (GameObject go in this.waters) {
				// All are deactivated first so only the selected one stays active.
				go.SetActiveRecursively(false);
			}
			this.waters[currentIndex].SetActiveRecursively(true);
		}
	}
}
