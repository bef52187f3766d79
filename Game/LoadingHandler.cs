using UnityEngine;

public class LoadingHandler : MonoBehaviour {

	void Start(){
		// The bar of scene 0 fills in 8 seconds.
		Invoke ("LoadLevel", 8);
	}

	void LoadLevel(){
		// Loads the scene at build index 1 in Build Settings.
		Application.LoadLevel (1);
	}
}
