using UnityEngine;

public class SoundManager : MonoBehaviour {
	static SoundManager instance;
	public static SoundManager Instance {
		get{ return instance;}
	}
	// 0 while paused, after a game over and at level complete; 1 while the race runs.
	public int soundState = 1;
	public AudioSource[] s1;

	void Awake () {
		instance = this;
	}

	// Update is called once per frame
	void Update () {
		for (int i = 0; i < s1.Length; i++) {
			s1[i].mute = (soundState == 0);
		}
	}
}
