using UnityEngine;

public class Nosscript : MonoBehaviour {
  /// <summary>
  /// This is static, so every instance and every loaded scene shares one value.
  /// </summary>
  public	static bool isbo;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "Player") {
			isbo = true;
		}
	}
	void OnTriggerExit(Collider col) {
		if (col.gameObject.tag == "Player") {
			isbo = false;
		}
	}
	void Upe(){
	}
}
