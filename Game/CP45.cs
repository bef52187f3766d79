using UnityEngine;

[System.Serializable]
public class CP45 : MonoBehaviour {
	public virtual void OnTriggerEnter(Collider CPTrigger) {
		if ((CPTrigger.gameObject.name == "Player")) {
			// Send string must name a method on Lap and CPSystem.
			GameObject.Find("Lap and CPSystem").SendMessage("CP45");
		}
	}
}
