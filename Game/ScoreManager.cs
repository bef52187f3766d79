using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour {
	static ScoreManager instance;
	public static ScoreManager Instance {
		get{ return instance;}
	}
	public int totalscore;
	public int score;
	public Text totalslevel;
	public Text Bestscore;
	public Text Bestscore1;

	void Awake () {
		instance = this;
		// GUIManager saves the points under "totalscore"; they come back at every scene load.
		totalscore = PlayerPrefs.GetInt ("totalscore", 0);
	}
	/// <summary>
	/// Minutes and seconds as mm:ss, so 250 gives "04:10".
	/// </summary>
	public string GetTimeString (int seconds) {
		return (seconds / 60).ToString ("00") + ":" + (seconds % 60).ToString ("00");
	}
}
