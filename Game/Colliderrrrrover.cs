using UnityEngine;

public class Colliderrrrrover : MonoBehaviour {
	static Colliderrrrrover instance;
	public static Colliderrrrrover Instance{
		get{return instance;}
	}
	public GameObject PlayerObject;
	public Vector3 currentposition;
	public bool ispoaitionsaved;
	public Quaternion localrotation;
	// Use this for initialization
	void Awake () {
		instance = this;

	}
	void Start () {
		// Seeds the respawn point with the start position, so continuing works before any "posc"
		// trigger is reached.
		currentposition = new Vector3 (PlayerObject.transform.position.x, PlayerObject.transform.position.y, PlayerObject.transform.position.z);
	}

	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col){
		if (col.gameObject.tag == "posc") {
			currentposition = new Vector3 (PlayerObject.transform.position.x, PlayerObject.transform.position.y, PlayerObject.transform.position.z);
		}
		if (col.gameObject.tag == "Enemy") {
			// Game over follows half a second after touching an enemy.
			Invoke ("re",0.5f);
		}
	}
	public void con(){
		gameObject.GetComponent<Rigidbody> ().isKinematic = false;
	}
	public void re(){
		GUIManager.Instance.Gameover ();
		GUIManager.Instance.screendamage.SetActive (true);

		GUIManager.Instance.continuebuttonon.SetActive (true);
		// The car stays frozen until con runs after a continue.
		gameObject.GetComponent<Rigidbody> ().isKinematic = true;
	}
	public void congame(){
		PlayerObject.transform.position = currentposition;
		// This resets this object's rotation, not PlayerObject's. Only the position is restored
		// from the save.
		this.transform.localRotation = Quaternion.identity;
	
			// Physics resumes three seconds after the respawn.
			Invoke ("con",3);
	
	}
}
