using UnityEngine;

public class GameManager : MonoBehaviour {
	static GameManager instance;
	public static GameManager Instance {
		get{ return instance;}
	}
	public enum MainStates { MENU, LEVELS, GAME, PAUSE, GAMEOVER, LEVELCOMPLETE, HOWTOPLAY, QUIT }
	// GUIManager shows the panel of this state every frame.
	public MainStates mainstate = MainStates.MENU;

	void Awake () {
		instance = this;
	}
}
