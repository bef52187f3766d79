using UnityEngine;

public class Chkpoindf : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "Player") {
			Checkpointmanager.Instance.cgkpoitckh();
			// Removes this checkpoint as soon as the player touches it.
			Destroy(gameObject);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
