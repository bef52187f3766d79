using UnityEngine;

public class Checkpointmanager : MonoBehaviour {
	static Checkpointmanager instance;
	public static Checkpointmanager Instance {
		get{ return instance;}
	}
	public int CurrentLap = 1;
	public int CurrentCP;
	public GameObject[] ckharray;
	// Use this for initialization
	void Awake () {
		instance = this;
	}
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "Player") {
		}
	}
	/// <summary>
	/// Each call moves one checkpoint ahead by showing the next object in ckharray and hiding the
	/// current one. ckharray must hold at least ten entries.
	/// </summary>
	public void cgkpoitckh(){
		if(CurrentCP==0){
			CurrentCP++;
			ckharray[1].SetActive (true);
			ckharray[0].SetActive (false);
			
		}else if(CurrentCP==1){
			CurrentCP++;
			ckharray[2].SetActive (true);
			ckharray[1].SetActive (false);
			
		}
		else if(CurrentCP==2){
			ckharray[3].SetActive (true);
			ckharray[2].SetActive (false);
			CurrentCP++;
			
		}
		else if(CurrentCP==3){
			ckharray[4].SetActive (true);
			ckharray[3].SetActive (false);
			CurrentCP++;
		
		}
		else if(CurrentCP==4){
			ckharray[5].SetActive (true);
			ckharray[4].SetActive (false);
			CurrentCP++;
			
		}
		else if(CurrentCP==5){
			ckharray[6].SetActive (true);
			ckharray[5].SetActive (false);
			CurrentCP++;
			
		}
		else if(CurrentCP==6){
			ckharray[7].SetActive (true);
			ckharray[6].SetActive (false);
			CurrentCP++;
			
		}
		else if(CurrentCP==7){
			ckharray[8].SetActive (true);
			ckharray[7].SetActive (false);
			CurrentCP++;
			
		}
		else if(CurrentCP==8){
			ckharray[9].SetActive (true);
			ckharray[8].SetActive (false);
			CurrentCP++;
			
		}
		else if(CurrentCP==9){
		
			
			// CurrentCP is not incremented at 9, so every further call reports the level complete
			// again. Values above 9 do nothing.
			GUIManager.Instance.levelcomplwtwspeeb();
		}
	}
}
