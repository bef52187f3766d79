using UnityEngine;

[System.Serializable]
public class CP1 : MonoBehaviour {
	public virtual void OnTriggerEnter(Collider CPTrigger) {
		// Send string must name a method on Lap and CPSystem.
		if ((CPTrigger.gameObject.name == "Player")) {
			Debug.Log("hgbhj");
			GameObject.Find("Lap and CPSystem").SendMessage("CP1");
		}
	}
}
