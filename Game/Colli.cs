using UnityEngine;

public class Colli : MonoBehaviour {
	public Terrain chk;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// This runs every frame, so a disable made elsewhere lasts at most one frame.
	chk.GetComponent<TerrainCollider> ().enabled = true;
	}
}
