using UnityEngine;

public class LoadingHandler : MonoBehaviour {

	void LoadLevel(){
		// Loads the scene at build index 1 in Build Settings.
		Application.LoadLevel (1);
	}
}
