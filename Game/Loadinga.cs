using UnityEngine;
using UnityEngine.UI;
public class Loadinga : MonoBehaviour {
	public Image fill;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Scene 0 fills in 8 seconds at 0.125 per second. Other scenes fill in 5 seconds.
		if (Application.loadedLevel == 0) {
			fill.fillAmount += 0.125f * (Time.deltaTime);
		} else {
			fill.fillAmount += 0.2f * (Time.deltaTime);
		}
	}
}
