using UnityEngine;

/// <summary>
/// Switches camera rigs by camIndex and reapplies the choice every frame. For the handled indexes,
/// toggles made elsewhere are overridden on the next frame.
/// </summary>
public class Changecam : MonoBehaviour {
	static Changecam instance;
	public GameObject[] OffectTypes;
	public Vector3 offset;

	public static Changecam Instance {
		get{ return instance;}
	}
	public int camIndex;
	public Transform playerCar;
	public GameObject Player;
	public GameObject cam1;
	public GameObject cam2;
	public GameObject cam3;
	public GameObject cam4;
	public GameObject cam5;
	public GameObject cam6;
	public GameObject cam7;


	// Use this for initialization
	void Awake () {
		instance = this;
	}
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		// 0 shows only cam1 and 1 shows only cam2. Both 2 and 5 show cam3 to cam7 together. Any
		// other value leaves the active states as they were.
		if(camIndex==0){
			cam1.SetActive (true);
			cam2.SetActive (false);
			cam3.SetActive (false);
			cam4.SetActive (false);
			cam5.SetActive (false);
			cam6.SetActive (false);
			cam7.SetActive (false);


		}
		if(camIndex==1){
			cam1.SetActive (false);
			cam2.SetActive (true);
			cam3.SetActive (false);
			cam4.SetActive (false);
			cam5.SetActive (false);
			cam6.SetActive (false);
			cam7.SetActive (false);

		}
		if(camIndex==2){
			cam1.SetActive (false);
			cam2.SetActive (false);
			cam3.SetActive (true);
			cam4.SetActive (true);
			cam5.SetActive (true);
			cam6.SetActive (true);
			cam7.SetActive (true);
		}
		if(camIndex==5){
			cam1.SetActive (false);
			cam2.SetActive (false);
			cam3.SetActive (true);
			cam4.SetActive (true);
			cam5.SetActive (true);
			cam6.SetActive (true);
			cam7.SetActive (true);
		}
	}
	public void ChangeCamera(){
		camIndex++;
		// The index wraps only after it passes the array length. With 3 entries it runs 0, 1, 2,
		// 3, then back to 0.
		if(camIndex>OffectTypes.Length){
			camIndex=0;
		}
	}

}
