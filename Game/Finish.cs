using UnityEngine;

[System.Serializable]
public class Finish : MonoBehaviour {
	public virtual void OnTriggerEnter(Collider FinishTrigger) {
		if ((FinishTrigger.gameObject.name == "Player")) {
			// Only an object named exactly Player can count a lap.
			GameObject.Find("Lap and CPSystem").SendMessage("Finish");
		}
	}
}
