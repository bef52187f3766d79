using UnityEngine;

public class Enemywoh : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "Enemytag") {
			// An "Enemytag" object entering ends the race as a loss with no continue option.
			GUIManager.Instance.youLose.text = "Your Opponent Won";
			GUIManager.Instance.continuebuttonon.SetActive(false);
			GUIManager.Instance.Gameover();
		}
	}
}
