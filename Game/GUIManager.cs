/*
 * Drives the menus, garage, level flow and race HUD of one scene by turning UI panels and scene
 * objects on and off from button handlers and from a per-frame check of
 * GameManager.Instance.mainstate. Button methods mostly set mainstate. Update then shows the one
 * matching panel, runs the countdown and race clock, and keeps the garage car and selection
 * markers in step with JeepButtonCounter. Progress lives in PlayerPrefs: "LevelLOcked" is the
 * highest unlocked level, "LockLevel" the highest bought car and "totalscore" the spendable
 * balance. "onrestart1" with "Selectedlevels" and "SelectedPlayerCar" carries a restart across a
 * reload of the "GamePlay" scene. Delayed steps are chained with Invoke, whose delays run on
 * scaled time, so the code sets Time.timeScale to 1 before scheduling them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using AssemblyCSharp;
using UnityEngine.UI;
using SmartLocalization;

public class GUIManager : MonoBehaviour 
{
	/// <summary>
	/// Singelton to this object so that other scripts have direct access to it
	/// </summary>
	private static GUIManager instance;
	/// <summary>
	/// These eight panels, from mainMenuObj to quitObj, are the ones Update switches between: it
	/// turns on the panel matching mainstate and turns the other seven off.
	/// </summary>
	public GameObject mainMenuObj;
	public GameObject gameHUDObj;
	public GameObject levelsObj;
	public GameObject pauseObj;
	public GameObject gameOverObj;
	public GameObject levelCompleteObj;
	public GameObject howToPlayObj;
	public GameObject quitObj;
	/// <summary>
	/// Garage display cars, indexed by JeepButtonCounter - 1; Start and StartLevel1 use indexes 0
	/// to 4.
	/// </summary>
	public GameObject[] grageCarsArray;
	public GameObject[] levelsArray;
	/// <summary>
	/// Level content objects. StartLevel1 and the level buttons use index n - 1 for level n, while
	/// NextLevelplay turns on index n, so it is read up to index 15.
	/// </summary>
	public GameObject[] levelsArrayo;
	public GameObject[] targetArray;
	/// <summary>
	/// selection holds one marker per car at indexes 0 to 4. Update reads playselection at indexes
	/// 0 to 5 and always turns index 5 off.
	/// </summary>
	public GameObject[] selection;
	public GameObject[] camsel;
	/// <summary>
	/// playlock[0] to playlock[3] are shown once cars 2 to 5 are bought.
	/// </summary>
	public GameObject[] playlock;
	public GameObject[] playselection;
	/// <summary>
	/// 1-based number of the car shown in the garage; Next and Previous keep it from 1 to 5, and it
	/// is stored as "SelectedPlayerCar".
	/// </summary>
	public int JeepButtonCounter = 1;
	public int LevelButtonCounter = 1;
	/// <summary>
	/// True when the last garage move was Next, false after Previous; Update uses it to pick which
	/// neighbouring car to hide.
	/// </summary>
	public bool isNext;
	public bool isNextlevel;
	public bool isNotDisableFunction;
	public GameObject nextButton;
	public GameObject previousButton;
	public GameObject levelpannel;
	public GameObject jeepmenu;
	public GameObject mainmenuecam;
	public GameObject RcciCanvas;
	public GameObject[] playbuttontest;
	public GameObject level2lock;
	public GameObject level3lock;
	public GameObject level4lock;
	public GameObject level5lock;
	public GameObject level6lock;
	public GameObject level7lock;
	public GameObject level8lock;
	public GameObject level9lock;
	public GameObject level10lock;
	public GameObject level11lock;
	public GameObject level12lock;
	public GameObject level13lock;
	public GameObject level14lock;
	public GameObject level15lock;
	public Text levelnum;
	public GameObject lock2;
	public GameObject lock3;
	public GameObject lock4;
	public GameObject lock5;
	public GameObject lock6;
	public GameObject Player;
	public Transform playerCar;
	public GameObject notenoughpoints;
	public Text timer;
	/// <summary>
	/// Seconds left in the race. StartLevel1 sets it per level, and Update counts it down in GAME
	/// and calls Gameover at zero.
	/// </summary>
	public float time;
	/// <summary>
	/// Current level number, 1 to 15.
	/// </summary>
	public int levels = 1;
	public GameObject isloading;
	public int levelss;
	/// <summary>
	/// Guard so levelcomplwtwspeebss requests its ad and freezes time only once; it starts true,
	/// and nothing in this class sets it back to true.
	/// </summary>
	public bool iscomplete = true;
	[SerializeField]
	private InappPurchases Inapp;
	public GameObject internetnotworking;
	/// <summary>
	/// Static, so it keeps its value across the reload of "GamePlay"; Start reads it to open the
	/// level panel instead of the car menu.
	/// </summary>
	public static bool islevelselection;
	public Text youLose;
	public GameObject screendamage;
	public GameObject AnimSetBost;
	public Animator anim;
	public GameObject pannell;
	public static Vector3 carpo;
	public RCC_CarControllerV3 carset;
	public GameObject[] allcames;
	public GameObject camcomplete;
	public GameObject camcomplete2;
	public GameObject camcomplete3;
	public GameObject camcomplete4;
	public GameObject camcomplete5;
	/// <summary>
	/// True during the two seconds between levelcomplwtwspeeb and levelcomplwtwspeebss.
	/// </summary>
	public bool iscompletetest = false;
	public GameObject GamePlayObjects;
	public Text starttime;
	/// <summary>
	/// Pre-race countdown in seconds, starting at 3; Update counts it down in GAME and writes it to
	/// starttime.
	/// </summary>
	public float Starttime = 3f;
	public GameObject[] opponentcars;
	public bool isstarttime;
	/// <summary>
	/// Static flag set to true just before a rewarded video is requested.
	/// </summary>
	public static bool isadmrevideo;
	public GameObject continuebuttonon;
	/// <summary>
	/// Guard so Gameover requests its ad and freezes time only once; cint sets it back to true when
	/// the player continues.
	/// </summary>
	public bool isgameover = true;
	public Text levelcomtext;

	public bool isscoreadd;

	public GameObject level1to8;
	public GameObject level9t015;
	//Singelton instance of this script
	public static GUIManager Instance
	{
		// Set in Awake, so it is null until this component has woken, and afterwards it points at
		// the most recently woken GUIManager.
		get
		{
			return instance;
		}
	}

	private void Awake()
	{
		// Resets the camera index before other scripts' Start methods run, then publishes this
		// object as the singleton.
		Changecam.Instance.camIndex = 0;
		instance = this;
	}

	// Use this for initialization
	void Start () 
	{
		// Picks the opening screen. After a completed level, islevelselection is true and the
		// level panel opens in LEVELS; otherwise the car menu opens in MENU with the HUD hidden.
		if (islevelselection == true)
		{
			levelpannel.SetActive(true);
			GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
			jeepmenu.SetActive(false);
		}
		else
		{
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
			gameHUDObj.SetActive(false);
			levelpannel.SetActive(false);
			jeepmenu.SetActive(true);
		}
		// Purchase buttons: index 0 is hidden once "removeads" is 1, and index 1 once
		// "LevelsCompleted" reaches 20.
		if (PlayerPrefs.GetInt("removeads", 0) == 1)
		{
			Inapp.inapp[0].SetActive(false);
		}
		if (PlayerPrefs.GetInt("LevelsCompleted", 0) >= 20)
		{
			Inapp.inapp[1].SetActive(false);
		}
		AdsManager.Instance.ShowSmartBannerAtBottom();
		// Clears the run score shared through StaticClass and restores normal time, in case the
		// previous scene was left paused.
		StaticClass.score = 0;

		Time.timeScale = 1;

		// Runs before the restart branch changes levels, so "level" gets the field's serialized
		// value.
		PlayerPrefs.SetInt("level", levels);
		// Restart path: OnRestarttime set "onrestart1" before reloading, so the saved level and
		// car are restored and the level starts at once. The flag is then cleared so a later load
		// opens the menus normally.
		if (PlayerPrefs.GetInt("onrestart1", 0) == 1)
		{
			Debug.Log("Levelselected" + PlayerPrefs.GetInt("Selectedlevels"));
			levels = PlayerPrefs.GetInt("Selectedlevels");
			JeepButtonCounter = PlayerPrefs.GetInt("SelectedPlayerCar");
			grageCarsArray[JeepButtonCounter - 1].SetActive(true);
			StartLevel();
			PlayerPrefs.SetInt("onrestart1",0);
		}
		// Every level lock up to the stored "LevelLOcked" value, default 1, is hidden. Example: a
		// stored 4 hides the locks of levels 2, 3 and 4.
		if (PlayerPrefs.GetInt("LevelLOcked",1 ) >= 2)
		{
			level2lock.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LevelLOcked", 1) >= 3)
		{
			level3lock.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LevelLOcked", 1) >= 4)
		{
			level4lock.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LevelLOcked", 1) >= 5)
		{
			level5lock.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LevelLOcked", 1) >= 6)
		{
			level6lock.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LevelLOcked", 1) >= 7)
		{
			level7lock.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LevelLOcked", 1) >= 8)
		{
			level8lock.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LevelLOcked", 1) >= 9)
		{
			level9lock.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LevelLOcked", 1) >= 10)
		{
			level10lock.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LevelLOcked", 1) >= 11)
		{
			level11lock.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LevelLOcked", 1) >= 12)
		{
			level12lock.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LevelLOcked", 1) >= 13)
		{
			level13lock.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LevelLOcked", 1) >= 14)
		{
			level14lock.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LevelLOcked", 1) >= 15)
		{
			level15lock.SetActive(false);
		}
		// For each car up to the stored "LockLevel", default 1, the lock icon is hidden and the
		// play button at index car - 2 is shown.
		if (PlayerPrefs.GetInt("LockLevel", 1) >= 2)
		{
			lock2.SetActive(false);
			playlock[0].SetActive(true);
		}
		if (PlayerPrefs.GetInt("LockLevel", 1) >= 3)
		{
			playlock[1].SetActive(true);
			lock3.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LockLevel", 1) >= 4)
		{
			playlock[2].SetActive(true);
			lock4.SetActive(false);
		}
		if (PlayerPrefs.GetInt("LockLevel", 1) >= 5)
		{
			playlock[3].SetActive(true);
			lock5.SetActive(false);
		}
		
		// Shows the last selected car, or car 1 on first launch. The stored value must stay
		// between 1 and 5, because it indexes grageCarsArray after subtracting one.
		if (PlayerPrefs.HasKey("SelectedPlayerCar"))
		{
			JeepButtonCounter = PlayerPrefs.GetInt("SelectedPlayerCar");
			grageCarsArray[JeepButtonCounter - 1].SetActive(true);
			
		}
		else
		{
			JeepButtonCounter = 1;
			grageCarsArray[JeepButtonCounter - 1].SetActive(true);
		}
		isNotDisableFunction = false;
		// Fills the score labels one second after start rather than immediately.
		Invoke("delayfcu", 1.0f);
	}

	/// <summary>
	/// Returns from the level panel to the car menu without changing mainstate.
	/// </summary>
	public void levebackToselection()
	{
		levelpannel.SetActive(false);
		jeepmenu.SetActive(true);
	}
	public void oknetwoking()
	{
		internetnotworking.SetActive(false);
	}

	/// <summary>
	/// Hides the car menu and sets MENU, so Update shows the main menu panel.
	/// </summary>
	public void selectionbacktomenue()
	{
		jeepmenu.SetActive(false);
		GameManager.Instance.mainstate = GameManager.MainStates.MENU;
	}
	/// <summary>
	/// Buys car 2 for 4000. With at least 4000 points it hides the lock, shows the play button,
	/// subtracts 4000, saves the balance and sets "LockLevel" to 2; otherwise it shows the
	/// not-enough-points popup.
	/// </summary>
	public void jeep2lock()
	{
		if (ScoreManager.Instance.totalscore >= 4000)
		{
			lock2.SetActive(false);
			playlock[0].SetActive(true);
			ScoreManager.Instance.totalscore -= 4000;
			PlayerPrefs.SetInt("totalscore", ScoreManager.Instance.totalscore);
			PlayerPrefs.SetInt("LockLevel", 2);
		}
		else
		{
			notenoughpoints.SetActive(true);
		}
	}
	/// <summary>
	/// Same pattern for car 3 at 5000, but the check is strict: with exactly 5000 points the
	/// purchase is refused and the popup shows.
	/// </summary>
	public void jeep3lock()
	{
		if (ScoreManager.Instance.totalscore > 5000)
		{
			playlock[1].SetActive(true);
			lock3.SetActive(false);
			ScoreManager.Instance.totalscore -= 5000;
			PlayerPrefs.SetInt("totalscore", ScoreManager.Instance.totalscore);
			PlayerPrefs.SetInt("LockLevel", 3);
		}
		else
		{
			notenoughpoints.SetActive(true);
		}
	}
	/// <summary>
	/// Car 4 for 6000 under the same strict check, setting "LockLevel" to 4.
	/// </summary>
	public void jeep4lock()
	{
		if (ScoreManager.Instance.totalscore > 6000)
		{
			playlock[2].SetActive(true);
			lock4.SetActive(false);
			ScoreManager.Instance.totalscore -= 6000;
			PlayerPrefs.SetInt("totalscore", ScoreManager.Instance.totalscore);
			PlayerPrefs.SetInt("LockLevel", 4);
		}
		else
		{
			notenoughpoints.SetActive(true);
		}
	}
	/// <summary>
	/// Car 5 for 7000 under the same strict check, setting "LockLevel" to 5.
	/// </summary>
	public void jeep5lock()
	{
		if (ScoreManager.Instance.totalscore > 7000)
		{
			playlock[3].SetActive(true);
			lock5.SetActive(false);
			ScoreManager.Instance.totalscore -= 7000;
			PlayerPrefs.SetInt("totalscore", ScoreManager.Instance.totalscore);
			PlayerPrefs.SetInt("LockLevel", 5);
		}
		else
		{
			notenoughpoints.SetActive(true);
		}
	}
	/// <summary>
	/// Closes the not-enough-points popup.
	/// </summary>
	public void ok()
	{
		notenoughpoints.SetActive(false);
	}
	public void OnHowToPlay()
	{
		GameManager.Instance.mainstate = GameManager.MainStates.HOWTOPLAY;
	}
	public void OnSharepolice()
	{
	}
	/// <summary>
	/// Opens a store listing URL; Batbiker below opens a second one.
	/// </summary>
	public void Rate()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gameone");
	}
	public void Batbiker()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gametwo");
	}
	public void OnQuit()
	{
		GameManager.Instance.mainstate = GameManager.MainStates.QUIT;
	}
/// <summary>
/// Quit panel's confirm button; No returns to MENU instead.
/// </summary>
public void Yes()
{
	Application.Quit ();
}
public void No()
{
		GameManager.Instance.mainstate = GameManager.MainStates.MENU;
}
	/// <summary>
	/// Restores time, returns to GAME so Update brings back the HUD, and sets the sound state back
	/// to 1.
	/// </summary>
	public void OnResume()
	{
		Time.timeScale = 1;
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		SoundManager.Instance.soundState = 1; 
	}

	/// <summary>
	/// Sets soundState to 0 and switches to PAUSE, and requests an ad unless "removeads" is 1. Time
	/// is then stopped through Ontimeinvoke, called by Invoke with no delay instead of inline.
	/// </summary>
	public void OnPause()
	{
		SoundManager.Instance.soundState = 0;
		GameManager.Instance.mainstate = GameManager.MainStates.PAUSE;
		if (PlayerPrefs.GetInt("removeads", 0) == 0)
		{
			AdsManager.Instance.ShowUnityHeyzappStartapp();
		}
		Invoke("Ontimeinvoke",0);
	}
	/// <summary>
	/// Freezes the game; OnPause, Gameover and levelcomplwtwspeebss reach it through Invoke.
	/// </summary>
	public void Ontimeinvoke()
	{
		Time.timeScale = 0;
	}
	/// <summary>
	/// Last step of OnMenu. It clears islevelselection so the reloaded scene opens on the car menu,
	/// hides the game panels and loading screen, and reloads "GamePlay".
	/// </summary>
	public void OnMenuiop()
	{
		islevelselection = false;
		gameHUDObj.SetActive(false);
		gameOverObj.SetActive(false);
		levelCompleteObj.SetActive(false);
		pauseObj.SetActive(false);
		Time.timeScale = 1;
		isloading.SetActive(false);
		Application.LoadLevel("GamePlay");
	}
	/// <summary>
	/// Leaves a race for the menu: switches to the menu camera, hides the game panels, shows the
	/// loading screen and, four seconds later, reloads through OnMenuiop. timeScale is set to 1
	/// first so that delay can elapse even when called from the pause panel.
	/// </summary>
	public void OnMenu()
	{
		Changecam.Instance.camIndex = 112;
		mainmenuecam.SetActive(true);
		gameHUDObj.SetActive(false);
		gameOverObj.SetActive(false);
		levelCompleteObj.SetActive(false);
		pauseObj.SetActive(false);
		GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		Time.timeScale = 1;
		isloading.SetActive(true);
		if (PlayerPrefs.GetInt("removeads", 0) == 0)
		{
			AdsManager.Instance.ShowInterstitial();
		}
		Invoke("OnMenuiop", 4.0f);
	}

	/// <summary>
	/// Writes the total score to both labels; only totalslevel gets the " $" suffix here.
	/// </summary>
	public void delayfcu()
	{
		ScoreManager.Instance.totalslevel.text = ScoreManager.Instance.totalscore.ToString() + " $";
		ScoreManager.Instance.Bestscore1.text = ScoreManager.Instance.totalscore.ToString();
	}

	/// <summary>
	/// Adds a 300-point bonus to the current run score.
	/// </summary>
	public void Scoreads()
	{
		StaticClass.score = StaticClass.score + 300;
	}

	/// <summary>
	/// First stage of finishing a level. It hides gameplay objects, sets camera index 5, swaps the
	/// three race cameras for the five completion cameras, and two seconds later calls
	/// levelcomplwtwspeebss.
	/// </summary>
	public void levelcomplwtwspeeb()
	{
		iscompletetest = true;
		GamePlayObjects.SetActive(false);
		Changecam.Instance.camIndex = 5;
		allcames[0].SetActive(false);
		allcames[1].SetActive(false);
		allcames[2].SetActive(false);
		camcomplete.SetActive(true);
		camcomplete2.SetActive(true);
		camcomplete3.SetActive(true);
		camcomplete4.SetActive(true);
		camcomplete5.SetActive(true);
		Invoke("levelcomplwtwspeebss", 2);
	}

	public void levelcomplwtwspeebss()
	{

		iscompletetest = false;
		// Needs an active object tagged "Player"; disabling its car controller stops driving
		// input.
		GameObject.FindGameObjectWithTag("Player").GetComponent<RCC_CarControllerV3>().enabled = false;
		SoundManager.Instance.soundState = 0;
		// Only the first completion while iscomplete is true requests the ad and freezes time.
		if (iscomplete == true)
		{
			levelss += 1;
			if (PlayerPrefs.GetInt("removeads", 0) == 0)
			{
				AdsManager.Instance.ShowUnityAdmobStartapp();
			}

			iscomplete = false;
			Invoke("Ontimeinvoke",0);
		}
		// Adds the 300 completion bonus, then credits the whole run score to the total. Example: a
		// run score of 1200 becomes 1500, the total rises by 1500, and with a saved best
		// "scorepref" of 1400 the best shown and saved becomes 1500.
		StaticClass.score = StaticClass.score + 300;
		ScoreManager.Instance.totalscore += (int)StaticClass.score;
		ScoreManager.Instance.score = PlayerPrefs.GetInt("scorepref");
		
		if (StaticClass.score > ScoreManager.Instance.score)
		{
			ScoreManager.Instance.Bestscore.text = ((int)StaticClass.score).ToString();
			PlayerPrefs.SetInt("scorepref", (int)StaticClass.score);
		}
		else
		{
			ScoreManager.Instance.Bestscore.text = ScoreManager.Instance.score.ToString();
		}
		// Writes the balance and best to storage at once.
		PlayerPrefs.SetInt("totalscore", ScoreManager.Instance.totalscore);
		PlayerPrefs.Save();

		GameManager.Instance.mainstate = GameManager.MainStates.LEVELCOMPLETE;

		// The next level is unlocked only when the level just won is at least the highest unlocked
		// one. Example: with "LevelLOcked" at 5, winning level 3 leaves it at 5, while winning
		// level 5 raises it to 6. Winning level 15 reloads the scene instead.
		if (PlayerPrefs.GetInt("LevelLOcked", 1) > levels)
		{
			// A replayed level keeps the levels already unlocked after it.
		}
		else if (levels == 1)
		{
			PlayerPrefs.SetInt("LevelLOcked", 2);
		}
		else if (levels == 2)
		{
			PlayerPrefs.SetInt("LevelLOcked", 3);
		}
		else if (levels == 3)
		{
			PlayerPrefs.SetInt("LevelLOcked", 4);
		}
		else if (levels == 4)
		{
			PlayerPrefs.SetInt("LevelLOcked", 5);
		}
		else if (levels == 5)
		{
			PlayerPrefs.SetInt("LevelLOcked", 6);
		}
		else if (levels == 6)
		{
			PlayerPrefs.SetInt("LevelLOcked", 7);
		}
		else if (levels == 7)
		{
			PlayerPrefs.SetInt("LevelLOcked", 8);
		}
		else if (levels == 8)
		{
			PlayerPrefs.SetInt("LevelLOcked", 9);
		}
		else if (levels == 9)
		{
			PlayerPrefs.SetInt("LevelLOcked", 10);
		}
		else if (levels == 10)
		{
			PlayerPrefs.SetInt("LevelLOcked", 11);
		}
		else if (levels == 11)
		{
			PlayerPrefs.SetInt("LevelLOcked", 12);
		}
		else if (levels == 12)
		{
			PlayerPrefs.SetInt("LevelLOcked", 13);
		}
		else if (levels == 13)
		{
			PlayerPrefs.SetInt("LevelLOcked", 14);
		}
		else if (levels == 14)
		{
			PlayerPrefs.SetInt("LevelLOcked", 15);
		}
		else if (levels == 15)
		{
			Application.LoadLevel("GamePlay");
		}
		// Makes the next Start of this scene open the level panel.
		islevelselection = true;
	}
	/// <summary>
	/// Requests a reload of "GamePlay", switches to LEVELS and restores time. It then turns on the
	/// content of the level after the current one and turns off the rest. That content sits at
	/// index levels, since level n uses n - 1; for level 15 this is index 15, so levelsArrayo needs
	/// 16 entries.
	/// </summary>
	public void NextLevelplay()
	{
		Application.LoadLevel("GamePlay");
		GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
		Time.timeScale = 1;
		if (levels == 1)
		{
			levelsArrayo[0].SetActive(false);
			levelsArrayo[1].SetActive(true);
			levelsArrayo[2].SetActive(false);
			levelsArrayo[3].SetActive(false);
			levelsArrayo[4].SetActive(false);
			levelsArrayo[5].SetActive(false);
			levelsArrayo[6].SetActive(false);
			levelsArrayo[7].SetActive(false);
			levelsArrayo[8].SetActive(false);
			levelsArrayo[9].SetActive(false);
			levelsArrayo[10].SetActive(false);
			levelsArrayo[11].SetActive(false);
			levelsArrayo[12].SetActive(false);
			levelsArrayo[13].SetActive(false);
			levelsArrayo[14].SetActive(false);
			levelsArrayo[15].SetActive(false);
		}
		else if (levels == 2)
		{
			levelsArrayo[0].SetActive(false);
			levelsArrayo[1].SetActive(false);
			levelsArrayo[2].SetActive(true);
			levelsArrayo[3].SetActive(false);
			levelsArrayo[4].SetActive(false);
			levelsArrayo[5].SetActive(false);
			levelsArrayo[6].SetActive(false);
			levelsArrayo[7].SetActive(false);
			levelsArrayo[8].SetActive(false);
			levelsArrayo[9].SetActive(false);
			levelsArrayo[10].SetActive(false);
			levelsArrayo[11].SetActive(false);
			levelsArrayo[12].SetActive(false);
			levelsArrayo[13].SetActive(false);
			levelsArrayo[14].SetActive(false);
			levelsArrayo[15].SetActive(false);
		}
		else if (levels == 3)
		{
			levelsArrayo[0].SetActive(false);
			levelsArrayo[1].SetActive(false);
			levelsArrayo[2].SetActive(false);
			levelsArrayo[3].SetActive(true);
			levelsArrayo[4].SetActive(false);
			levelsArrayo[5].SetActive(false);
			levelsArrayo[6].SetActive(false);
			levelsArrayo[7].SetActive(false);
			levelsArrayo[8].SetActive(false);
			levelsArrayo[9].SetActive(false);
			levelsArrayo[10].SetActive(false);
			levelsArrayo[11].SetActive(false);
			levelsArrayo[12].SetActive(false);
			levelsArrayo[13].SetActive(false);
			levelsArrayo[14].SetActive(false);
			levelsArrayo[15].SetActive(false);
		}
		else if (levels == 4)
		{
			levelsArrayo[0].SetActive(false);
			levelsArrayo[1].SetActive(false);
			levelsArrayo[2].SetActive(false);
			levelsArrayo[3].SetActive(false);
			levelsArrayo[4].SetActive(true);
			levelsArrayo[5].SetActive(false);
			levelsArrayo[6].SetActive(false);
			levelsArrayo[7].SetActive(false);
			levelsArrayo[8].SetActive(false);
			levelsArrayo[9].SetActive(false);
			levelsArrayo[10].SetActive(false);
			levelsArrayo[11].SetActive(false);
			levelsArrayo[12].SetActive(false);
			levelsArrayo[13].SetActive(false);
			levelsArrayo[14].SetActive(false);
			levelsArrayo[15].SetActive(false);
		}
		else if (levels == 5)
		{
			levelsArrayo[0].SetActive(false);
			levelsArrayo[1].SetActive(false);
			levelsArrayo[2].SetActive(false);
			levelsArrayo[3].SetActive(false);
			levelsArrayo[4].SetActive(false);
			levelsArrayo[5].SetActive(true);
			levelsArrayo[6].SetActive(false);
			levelsArrayo[7].SetActive(false);
			levelsArrayo[8].SetActive(false);
			levelsArrayo[9].SetActive(false);
			levelsArrayo[10].SetActive(false);
			levelsArrayo[11].SetActive(false);
			levelsArrayo[12].SetActive(false);
			levelsArrayo[13].SetActive(false);
			levelsArrayo[14].SetActive(false);
			levelsArrayo[15].SetActive(false);
		}
		else if (levels == 6)
		{
			levelsArrayo[0].SetActive(false);
			levelsArrayo[1].SetActive(false);
			levelsArrayo[2].SetActive(false);
			levelsArrayo[3].SetActive(false);
			levelsArrayo[4].SetActive(false);
			levelsArrayo[5].SetActive(false);
			levelsArrayo[6].SetActive(true);
			levelsArrayo[7].SetActive(false);
			levelsArrayo[8].SetActive(false);
			levelsArrayo[9].SetActive(false);
			levelsArrayo[10].SetActive(false);
			levelsArrayo[11].SetActive(false);
			levelsArrayo[12].SetActive(false);
			levelsArrayo[13].SetActive(false);
			levelsArrayo[14].SetActive(false);
			levelsArrayo[15].SetActive(false);
		}
		else if (levels == 7)
		{
			levelsArrayo[0].SetActive(false);
			levelsArrayo[1].SetActive(false);
			levelsArrayo[2].SetActive(false);
			levelsArrayo[3].SetActive(false);
			levelsArrayo[4].SetActive(false);
			levelsArrayo[5].SetActive(false);
			levelsArrayo[6].SetActive(false);
			levelsArrayo[7].SetActive(true);
			levelsArrayo[8].SetActive(false);
			levelsArrayo[9].SetActive(false);
			levelsArrayo[10].SetActive(false);
			levelsArrayo[11].SetActive(false);
			levelsArrayo[12].SetActive(false);
			levelsArrayo[13].SetActive(false);
			levelsArrayo[14].SetActive(false);
			levelsArrayo[15].SetActive(false);
		}
		else if (levels == 8)
		{
			levelsArrayo[0].SetActive(false);
			levelsArrayo[1].SetActive(false);
			levelsArrayo[2].SetActive(false);
			levelsArrayo[3].SetActive(false);
			levelsArrayo[4].SetActive(false);
			levelsArrayo[5].SetActive(false);
			levelsArrayo[6].SetActive(false);
			levelsArrayo[7].SetActive(false);
			levelsArrayo[8].SetActive(true);
			levelsArrayo[9].SetActive(false);
			levelsArrayo[10].SetActive(false);
			levelsArrayo[11].SetActive(false);
			levelsArrayo[12].SetActive(false);
			levelsArrayo[13].SetActive(false);
			levelsArrayo[14].SetActive(false);
			levelsArrayo[15].SetActive(false);
		}
		else if (levels == 9)
		{
			levelsArrayo[0].SetActive(false);
			levelsArrayo[1].SetActive(false);
			levelsArrayo[2].SetActive(false);
			levelsArrayo[3].SetActive(false);
			levelsArrayo[4].SetActive(false);
			levelsArrayo[5].SetActive(false);
			levelsArrayo[6].SetActive(false);
			levelsArrayo[7].SetActive(false);
			levelsArrayo[8].SetActive(false);
			levelsArrayo[9].SetActive(true);
			levelsArrayo[10].SetActive(false);
			levelsArrayo[11].SetActive(false);
			levelsArrayo[12].SetActive(false);
			levelsArrayo[13].SetActive(false);
			levelsArrayo[14].SetActive(false);
			levelsArrayo[15].SetActive(false);
		}
		else if (levels == 10)
		{
			levelsArrayo[0].SetActive(false);
			levelsArrayo[1].SetActive(false);
			levelsArrayo[2].SetActive(false);
			levelsArrayo[3].SetActive(false);
			levelsArrayo[4].SetActive(false);
			levelsArrayo[5].SetActive(false);
			levelsArrayo[6].SetActive(false);
			levelsArrayo[7].SetActive(false);
			levelsArrayo[8].SetActive(false);
			levelsArrayo[9].SetActive(false);
			levelsArrayo[10].SetActive(true);
			levelsArrayo[11].SetActive(false);
			levelsArrayo[12].SetActive(false);
			levelsArrayo[13].SetActive(false);
			levelsArrayo[14].SetActive(false);
			levelsArrayo[15].SetActive(false);
		}
		else if (levels == 11)
		{
			levelsArrayo[0].SetActive(false);
			levelsArrayo[1].SetActive(false);
			levelsArrayo[2].SetActive(false);
			levelsArrayo[3].SetActive(false);
			levelsArrayo[4].SetActive(false);
			levelsArrayo[5].SetActive(false);
			levelsArrayo[6].SetActive(false);
			levelsArrayo[7].SetActive(false);
			levelsArrayo[8].SetActive(false);
			levelsArrayo[9].SetActive(false);
			levelsArrayo[10].SetActive(false);
			levelsArrayo[11].SetActive(true);
			levelsArrayo[12].SetActive(false);
			levelsArrayo[13].SetActive(false);
			levelsArrayo[14].SetActive(false);
			levelsArrayo[15].SetActive(false);
		}
		else if (levels == 12)
		{
			levelsArrayo[0].SetActive(false);
			levelsArrayo[1].SetActive(false);
			levelsArrayo[2].SetActive(false);
			levelsArrayo[3].SetActive(false);
			levelsArrayo[4].SetActive(false);
			levelsArrayo[5].SetActive(false);
			levelsArrayo[6].SetActive(false);
			levelsArrayo[7].SetActive(false);
			levelsArrayo[8].SetActive(false);
			levelsArrayo[9].SetActive(false);
			levelsArrayo[10].SetActive(false);
			levelsArrayo[11].SetActive(false);
			levelsArrayo[12].SetActive(true);
			levelsArrayo[13].SetActive(false);
			levelsArrayo[14].SetActive(false);
			levelsArrayo[15].SetActive(false);
		}
		else if (levels == 13)
		{
			levelsArrayo[0].SetActive(false);
			levelsArrayo[1].SetActive(false);
			levelsArrayo[2].SetActive(false);
			levelsArrayo[3].SetActive(false);
			levelsArrayo[4].SetActive(false);
			levelsArrayo[5].SetActive(false);
			levelsArrayo[6].SetActive(false);
			levelsArrayo[7].SetActive(false);
			levelsArrayo[8].SetActive(false);
			levelsArrayo[9].SetActive(false);
			levelsArrayo[10].SetActive(false);
			levelsArrayo[11].SetActive(false);
			levelsArrayo[12].SetActive(false);
			levelsArrayo[13].SetActive(true);
			levelsArrayo[14].SetActive(false);
			levelsArrayo[15].SetActive(false);
		}
		else if (levels == 14)
		{
			levelsArrayo[0].SetActive(false);
			levelsArrayo[1].SetActive(false);
			levelsArrayo[2].SetActive(false);
			levelsArrayo[3].SetActive(false);
			levelsArrayo[4].SetActive(false);
			levelsArrayo[5].SetActive(false);
			levelsArrayo[6].SetActive(false);
			levelsArrayo[7].SetActive(false);
			levelsArrayo[8].SetActive(false);
			levelsArrayo[9].SetActive(false);
			levelsArrayo[10].SetActive(false);
			levelsArrayo[11].SetActive(false);
			levelsArrayo[12].SetActive(false);
			levelsArrayo[13].SetActive(false);
			levelsArrayo[14].SetActive(true);
			levelsArrayo[15].SetActive(false);
		}
		else if (levels == 15)
		{
			levelsArrayo[0].SetActive(false);
			levelsArrayo[1].SetActive(false);
			levelsArrayo[2].SetActive(false);
			levelsArrayo[3].SetActive(false);
			levelsArrayo[4].SetActive(false);
			levelsArrayo[5].SetActive(false);
			levelsArrayo[6].SetActive(false);
			levelsArrayo[7].SetActive(false);
			levelsArrayo[8].SetActive(false);
			levelsArrayo[9].SetActive(false);
			levelsArrayo[10].SetActive(false);
			levelsArrayo[11].SetActive(false);
			levelsArrayo[12].SetActive(false);
			levelsArrayo[13].SetActive(false);
			levelsArrayo[14].SetActive(false);
			levelsArrayo[15].SetActive(true);
		}
	}
	/// <summary>
	/// Saves the current level, the current car and the "onrestart1" flag, then reloads the scene.
	/// The reloaded scene's Start reads them and starts the same level with the same car. The
	/// markers below are set to match JeepButtonCounter.
	/// </summary>
	public void OnRestarttime()
	{
		Time.timeScale = 1;
		PlayerPrefs.SetInt("Selectedlevels", levels);
		PlayerPrefs.SetInt("SelectedPlayerCar", JeepButtonCounter);
		PlayerPrefs.SetInt("onrestart1", 1);
		Application.LoadLevel("GamePlay");

		if (JeepButtonCounter == 1)
		{
			selection[0].SetActive(true);
			selection[1].SetActive(false);
			selection[2].SetActive(false);
			selection[3].SetActive(false);
			selection[4].SetActive(false);
		}
		else if (JeepButtonCounter == 2)
		{
			selection[1].SetActive(true);
			selection[0].SetActive(false);
			selection[2].SetActive(false);
			selection[3].SetActive(false);
			selection[4].SetActive(false);
		}
		else if (JeepButtonCounter == 3)
		{
			selection[2].SetActive(true);
			selection[1].SetActive(false);
			selection[0].SetActive(false);
			selection[3].SetActive(false);
			selection[4].SetActive(false);
		}
		else if (JeepButtonCounter == 4)
		{
			selection[3].SetActive(true);
			selection[1].SetActive(false);
			selection[2].SetActive(false);
			selection[0].SetActive(false);
			selection[4].SetActive(false);
		}
		else if (JeepButtonCounter == 5)
		{
			selection[4].SetActive(true);
			selection[1].SetActive(false);
			selection[2].SetActive(false);
			selection[3].SetActive(false);
			selection[0].SetActive(false);
		}
	}

	/// <summary>
	/// Restores time first so the half-second Invoke can elapse, then restarts through
	/// OnRestarttime.
	/// </summary>
	public void OnRestart()
	{
		Time.timeScale = 1;
		Invoke("OnRestarttime", 0.5f);
	}
	/// <summary>
	/// Moves from the level panel to the car menu and sets LEVELS, so Update shows levelsObj.
	/// </summary>
	public void OnPlay()
	{
		levelpannel.SetActive(false);
		jeepmenu.SetActive(true);
		GameManager.Instance.mainstate = GameManager.MainStates.LEVELS;
	}
	/// <summary>
	/// Runs three seconds after StartLevel1, bringing in the gameplay objects and the first two
	/// opponents.
	/// </summary>
	public void StartLevel11()
	{
		GamePlayObjects.SetActive(true);
		opponentcars[0].SetActive(true);
		opponentcars[1].SetActive(true);

	}
	/// <summary>
	/// Second stage of starting a race, five seconds after StartLevel. It enables the player's car
	/// controller, plays the start sound, schedules StartLevel11, and sets the level's time limit
	/// and content. It then hides the menu camera and garage cars, saves level and car, and enters
	/// GAME, which starts the countdown and clock in Update.
	/// </summary>
	public void StartLevel1()
	{

		GameObject.FindGameObjectWithTag("Player").GetComponent<RCC_CarControllerV3>().enabled = true; 
		Starttime = Starttime + Time.deltaTime;
		SoundManager.Instance.s1[2].Play();
		Invoke("StartLevel11", 3);
		// Time limits in seconds: 300 for levels 1, 2, 6 and 9, 200 for level 3 and 250 for the
		// rest. This replaces the 50 set by level1, and a levels value outside 1 to 15 keeps the
		// previous time.
		if (levels == 1)
		{
			time = 300;
			levelsArrayo[0].SetActive(true);
		}
		else if (levels == 2)
		{
			levelsArrayo[1].SetActive(true);
			time = 300;
		}
		else if (levels == 3)
		{
			levelsArrayo[2].SetActive(true);
			time = 200;
		}
		else if (levels == 4)
		{
			levelsArrayo[3].SetActive(true);
			time = 250;
		}
		else if (levels == 5)
		{
			levelsArrayo[4].SetActive(true);
			time = 250;
		}
		else if (levels == 6)
		{
			levelsArrayo[5].SetActive(true);
			time = 300;
		}
		else if (levels == 7)
		{
			levelsArrayo[6].SetActive(true);

			time = 250;
		}
		else if (levels == 8)
		{
			levelsArrayo[7].SetActive(true);
			time = 250;
		}
		else if (levels == 9)
		{
			levelsArrayo[8].SetActive(true);
			time = 300;
		}
		else if (levels == 10)
		{
			levelsArrayo[9].SetActive(true);
			time = 250;
		}
		else if (levels == 11)
		{
			levelsArrayo[10].SetActive(true);
			time = 250;
		}
		else if (levels == 12)
		{
			levelsArrayo[11].SetActive(true);
			time = 250;
		}
		else if (levels == 13)
		{
			levelsArrayo[12].SetActive(true);
			time = 250;
		}
		else if (levels == 14)
		{
			levelsArrayo[13].SetActive(true);
			time = 250;
		}
		else if (levels == 15)
		{
			levelsArrayo[14].SetActive(true);
			time = 250;
		}

		mainmenuecam.SetActive(false);
		grageCarsArray[0].SetActive(false);
		grageCarsArray[1].SetActive(false);
		grageCarsArray[2].SetActive(false);
		grageCarsArray[3].SetActive(false);
		grageCarsArray[4].SetActive(false);
		PlayerPrefs.SetInt("Selectedlevels", levels);
		PlayerPrefs.SetInt("SelectedPlayerCar", JeepButtonCounter);
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		isloading.SetActive(false);
	}
	/// <summary>
	/// Shows the loading screen and starts the race five seconds later through StartLevel1.
	/// </summary>
	public void StartLevel()
	{
		isloading.SetActive(true);
		Invoke("StartLevel1",5);
	}
	/// <summary>
	/// Opens the level panel and hides the car menu.
	/// </summary>
	public void levelpannels()
	{
		levelpannel.SetActive(true);
		jeepmenu.SetActive(false);
	}
	/// <summary>
	/// level1 to level15 share one pattern: request an interstitial unless "removeads" is 1, set
	/// levels, turn on the level's content at index levels - 1, then call StartLevel.
	/// </summary>
	public void level1()
	{
		if (PlayerPrefs.GetInt("removeads", 0) == 0)
		{
			AdsManager.Instance.ShowInterstitial();
		}
		levels = 1;
		levelsArrayo[0].SetActive(true);
		time = 50;
		StartLevel();
	}
	public void level2()
	{
		if (PlayerPrefs.GetInt("removeads", 0) == 0)
		{
			AdsManager.Instance.ShowInterstitial();
		}
		levelsArrayo[1].SetActive(true);
		levels = 2;
		StartLevel();
		// Only level2 also caches the object tagged "Player" and its transform.
		Player = GameObject.FindGameObjectWithTag("Player");
		playerCar = Player.transform;
	}
	public void level3()
	{
		if (PlayerPrefs.GetInt("removeads", 0) == 0)
		{
			AdsManager.Instance.ShowInterstitial();
		}
		levels = 3;
		levelsArrayo[2].SetActive(true);
		StartLevel();
	}
	public void level4()
	{
		if (PlayerPrefs.GetInt("removeads", 0) == 0)
		{
			AdsManager.Instance.ShowInterstitial();
		}
		levelsArrayo[3].SetActive(true);
		levels = 4;
		StartLevel();
	}
	public void level5()
	{
		if (PlayerPrefs.GetInt("removeads", 0) == 0)
		{
			AdsManager.Instance.ShowInterstitial();
		}
		levelsArrayo[4].SetActive(true);
		levels = 5;
		StartLevel();
	}
	public void level6()
	{
		if (PlayerPrefs.GetInt("removeads", 0) == 0)
		{
			AdsManager.Instance.ShowInterstitial();
		}
		levelsArrayo[5].SetActive(true);
		levels = 6;
		StartLevel();
	}
	public void level7()
	{
		if (PlayerPrefs.GetInt("removeads", 0) == 0)
		{
			AdsManager.Instance.ShowInterstitial();
		}
		levelsArrayo[6].SetActive(true);
		levels = 7;
		StartLevel();
	}
	public void level8()
	{
		if (PlayerPrefs.GetInt("removeads", 0) == 0)
		{
			AdsManager.Instance.ShowInterstitial();
		}
		levelsArrayo[7].SetActive(true);
		levels = 8;
		StartLevel();
	}
	public void level9()
	{
		if (PlayerPrefs.GetInt("removeads", 0) == 0)
		{
			AdsManager.Instance.ShowInterstitial();
		}
		levelsArrayo[8].SetActive(true);
		levels = 9;
		StartLevel();
	}
	public void level10()
	{
		if (PlayerPrefs.GetInt("removeads", 0) == 0)
		{
			AdsManager.Instance.ShowInterstitial();
		}
		levelsArrayo[9].SetActive(true);
		levels = 10;
		StartLevel();
	}
	public void level11()
	{
		if (PlayerPrefs.GetInt("removeads", 0) == 0)
		{
			AdsManager.Instance.ShowInterstitial();
		}
		levelsArrayo[10].SetActive(true);
		levels = 11;
		StartLevel();
	}
	public void level12()
	{
		if (PlayerPrefs.GetInt("removeads", 0) == 0)
		{
			AdsManager.Instance.ShowInterstitial();
		}
		levelsArrayo[11].SetActive(true);
		levels = 12;
		StartLevel();
	}
	public void level13()
	{
		if (PlayerPrefs.GetInt("removeads", 0) == 0)
		{
			AdsManager.Instance.ShowInterstitial();
		}
		levelsArrayo[12].SetActive(true);
		levels = 13;
		StartLevel();
	}
	public void level14()
	{
		if (PlayerPrefs.GetInt("removeads", 0) == 0)
		{
			AdsManager.Instance.ShowInterstitial();
		}
		levelsArrayo[13].SetActive(true);
		levels = 14;
		StartLevel();
	}
	public void level15()
	{
		if (PlayerPrefs.GetInt("removeads", 0) == 0)
		{
			AdsManager.Instance.ShowInterstitial();
		}
		levelsArrayo[14].SetActive(true);
		levels = 15;
		StartLevel();
	}

	/// <summary>
	/// Sets isadmrevideo and asks AdsManager for a rewarded video; REwardedvideo does the same.
	/// </summary>
	public void Rewardedvideopp()
	{
		isadmrevideo = true;
		AdsManager.Instance.ShowRewardedUnityStartappAdmob();
	}

	/// <summary>
	/// Last stage of continuing after a game over: back to GAME, re-arm isgameover, hide loading,
	/// restore both opponents and set soundState to 1.
	/// </summary>
	public void cint()
	{
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		isgameover = true;
		isloading.SetActive(false);
		opponentcars[0].SetActive(true);
		opponentcars[1].SetActive(true);
		SoundManager.Instance.soundState = 1;
	}
	/// <summary>
	/// Continues a lost race. It hides the two opponents, calls Colliderrrrrover.Instance.congame,
	/// shows loading and restores time so the five-second Invoke of cint can elapse.
	/// </summary>
	public void contin()
	{
		opponentcars[0].SetActive(false);
		opponentcars[1].SetActive(false);
		Colliderrrrrover.Instance.congame();
		isloading.SetActive(true);
		Time.timeScale = 1;
		Invoke("cint",5);			
	}

	/// <summary>
	/// Called by Update when the clock reaches zero. It sets soundState to 0 and enters GAMEOVER,
	/// so Update stops calling it. Only while isgameover is true does it request an ad and freeze
	/// time.
	/// </summary>
	public void Gameover()
	{
		SoundManager.Instance.soundState = 0;
		GameManager.Instance.mainstate = GameManager.MainStates.GAMEOVER;
		if (isgameover == true)
		{
			if (PlayerPrefs.GetInt("removeads", 0) == 0)
			{
				AdsManager.Instance.ShowHeyzappAmobStartapp();
			}
			isgameover = false;
			Invoke("Ontimeinvoke",0);
		}
	}
	// Update is called once per frame
	void Update () 
	{
		// Level picker page: levels 1 to 8 show level1to8, 9 and above show level9t015.
		if (levels <= 8)
		{
			level1to8.SetActive(true);
			level9t015.SetActive(false);
		}
		else
		{
			level9t015.SetActive(true);
			level1to8.SetActive(false);
		}
		// Above 1 the countdown is shown rounded to two digits, so 2.6 shows "03"; below 1 another
		// format is used. Below 0 the last check wins and the label is cleared.
		if (Starttime > 1)
		{
			starttime.text = Starttime.ToString("00");
		}
		if (Starttime < 1)
		{
			starttime.text = Starttime.ToString("GO");
		}
		if (Starttime < 0)
		{
			starttime.text = string.Empty;
		}
		// The countdown advances only in GAME, so it holds while paused or in menus.
		if (GameManager.Instance.mainstate == GameManager.MainStates.GAME)
		{
			Starttime -= Time.deltaTime;
		}
		ScoreManager.Instance.totalslevel.text = ScoreManager.Instance.totalscore.ToString() + " $";
		ScoreManager.Instance.Bestscore1.text = ScoreManager.Instance.totalscore.ToString() + " $";
		
		// Race clock: each frame in GAME, deltaTime is subtracted and the result is shown through
		// ScoreManager.GetTimeString; at 0 or below, Gameover is called. pannell is shown in every
		// other state.
		if (GameManager.Instance.mainstate == GameManager.MainStates.GAME)
		{
			pannell.SetActive(false);
			time = time - Time.deltaTime;
			timer.text = ScoreManager.Instance.GetTimeString((int)time);
			if (time <= 0)
			{
				Gameover();
			}
		}
		else
		{
			pannell.SetActive(true);
		}


		// Next is hidden on car 5 and Previous on car 1.
		if (JeepButtonCounter < 5)
		{
			nextButton.SetActive(true);
		}
		else
		{
			nextButton.SetActive(false);
		}
		{
			if (JeepButtonCounter > 1)
			{

				previousButton.SetActive(true);

			}
			else
			{
				previousButton.SetActive(false);
			}
		}

		// After Next, the car just left (index counter - 2) is hidden; after Previous, the car to
		// the right (index counter) is hidden, so only the selected car stays visible. Example:
		// Next from car 3 shows index 3 and this hides index 2. The choice is written to
		// "SelectedPlayerCar" every frame.
		if (isNext)
		{
			grageCarsArray[JeepButtonCounter - 2].SetActive(false);
			PlayerPrefs.SetInt("SelectedPlayerCar", JeepButtonCounter);

		}

		else if (JeepButtonCounter < 5)
		{
			grageCarsArray[JeepButtonCounter].SetActive(false);
			PlayerPrefs.SetInt("SelectedPlayerCar", JeepButtonCounter);

		}

		// Moves the selection and play markers to the current car.
		if (JeepButtonCounter == 1)
		{
			playselection[0].SetActive(true);
			playselection[1].SetActive(false);
			playselection[2].SetActive(false);
			playselection[3].SetActive(false);
			playselection[4].SetActive(false);
			playselection[5].SetActive(false);
			selection[0].SetActive(true);
			selection[1].SetActive(false);
			selection[2].SetActive(false);
			selection[3].SetActive(false);
			selection[4].SetActive(false);
		}
		else if (JeepButtonCounter == 2)
		{
			selection[1].SetActive(true);
			selection[0].SetActive(false);
			selection[2].SetActive(false);
			selection[3].SetActive(false);
			selection[4].SetActive(false);
			playselection[0].SetActive(false);
			playselection[1].SetActive(true);
			playselection[2].SetActive(false);
			playselection[3].SetActive(false);
			playselection[4].SetActive(false);
			playselection[5].SetActive(false);
		}
		else if (JeepButtonCounter == 3)
		{
			selection[2].SetActive(true);
			selection[1].SetActive(false);
			selection[0].SetActive(false);
			selection[3].SetActive(false);
			selection[4].SetActive(false);
			playselection[0].SetActive(false);
			playselection[1].SetActive(false);
			playselection[2].SetActive(true);
			playselection[3].SetActive(false);
			playselection[4].SetActive(false);
			playselection[5].SetActive(false);
		}
		else if (JeepButtonCounter == 4)
		{
			selection[3].SetActive(true);
			selection[1].SetActive(false);
			selection[2].SetActive(false);
			selection[0].SetActive(false);
			selection[4].SetActive(false);
			playselection[0].SetActive(false);
			playselection[1].SetActive(false);
			playselection[2].SetActive(false);
			playselection[3].SetActive(true);
			playselection[4].SetActive(false);
			playselection[5].SetActive(false);
		}
		else if (JeepButtonCounter == 5)
		{
			selection[4].SetActive(true);
			selection[1].SetActive(false);
			selection[2].SetActive(false);
			selection[3].SetActive(false);
			selection[0].SetActive(false);
			playselection[0].SetActive(false);
			playselection[1].SetActive(false);
			playselection[2].SetActive(false);
			playselection[3].SetActive(false);
			playselection[4].SetActive(true);
			playselection[5].SetActive(false);
		}

		// The else-if chain moves one state per Escape press: MENU and QUIT swap, GAME and PAUSE
		// swap through OnPause and OnResume, and LEVELS and HOWTOPLAY go back to MENU.
		if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.MENU)
		{
			GameManager.Instance.mainstate = GameManager.MainStates.QUIT;
		}
		else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.QUIT)
		{
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		}
		else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.PAUSE)
		{
			GameManager.Instance.mainstate = GameManager.MainStates.GAME;
			OnResume();
		}
		else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.GAME)
		{
			GameManager.Instance.mainstate = GameManager.MainStates.PAUSE;
			OnPause();
		}
		else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.LEVELS)
		{
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		}
		else if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.HOWTOPLAY)
		{
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		}
		// Each branch runs only while its panel is still inactive, so the banner and ad calls
		// happen once per state change rather than every frame.
		if (GameManager.Instance.mainstate == GameManager.MainStates.GAME && !gameHUDObj.activeSelf)
		{
			Time.timeScale = 1;
			AdsManager.Instance.HideBanner();
			gameHUDObj.SetActive(true);
			mainMenuObj.SetActive(false);
			levelsObj.SetActive(false);
			pauseObj.SetActive(false);
			gameOverObj.SetActive(false);
			levelCompleteObj.SetActive(false);
			howToPlayObj.SetActive(false);
			quitObj.SetActive(false);
		}
		else if (GameManager.Instance.mainstate == GameManager.MainStates.MENU && !mainMenuObj.activeSelf)
		{
			AdsManager.Instance.ShowSmartBannerAtBottom();
			gameHUDObj.SetActive(false);
			mainMenuObj.SetActive(true);
			levelsObj.SetActive(false);
			pauseObj.SetActive(false);
			gameOverObj.SetActive(false);
			levelCompleteObj.SetActive(false);
			howToPlayObj.SetActive(false);
			quitObj.SetActive(false);
		}
		else if (GameManager.Instance.mainstate == GameManager.MainStates.LEVELS && !levelsObj.activeSelf)
		{
			AdsManager.Instance.ShowSmartBannerAtBottom();
			gameHUDObj.SetActive(false);
			mainMenuObj.SetActive(false);
			levelsObj.SetActive(true);
			pauseObj.SetActive(false);
			gameOverObj.SetActive(false);
			levelCompleteObj.SetActive(false);
			howToPlayObj.SetActive(false);
			quitObj.SetActive(false);
		}
		else if (GameManager.Instance.mainstate == GameManager.MainStates.PAUSE && !pauseObj.activeSelf)
		{
			AdsManager.Instance.ShowSmartBannerAtBottom();
			gameHUDObj.SetActive(false);
			mainMenuObj.SetActive(false);
			levelsObj.SetActive(false);
			pauseObj.SetActive(true);
			gameOverObj.SetActive(false);
			levelCompleteObj.SetActive(false);
			howToPlayObj.SetActive(false);
			quitObj.SetActive(false);
		}
		else if (GameManager.Instance.mainstate == GameManager.MainStates.GAMEOVER && !gameOverObj.activeSelf)
		{
			AdsManager.Instance.ShowSmartBannerAtBottom();
			gameHUDObj.SetActive(false);
			mainMenuObj.SetActive(false);
			levelsObj.SetActive(false);
			pauseObj.SetActive(false);
			gameOverObj.SetActive(true);
			levelCompleteObj.SetActive(false);
			howToPlayObj.SetActive(false);
			quitObj.SetActive(false);
		}
		else if (GameManager.Instance.mainstate == GameManager.MainStates.LEVELCOMPLETE && !levelCompleteObj.activeSelf)
		{
			AdsManager.Instance.ShowBannerAtBottom();
			gameHUDObj.SetActive(false);
			mainMenuObj.SetActive(false);
			levelsObj.SetActive(false);
			pauseObj.SetActive(false);
			gameOverObj.SetActive(false);
			levelCompleteObj.SetActive(true);
			howToPlayObj.SetActive(false);
			quitObj.SetActive(false);
		}
		else if (GameManager.Instance.mainstate == GameManager.MainStates.HOWTOPLAY && !howToPlayObj.activeSelf)
		{
			gameHUDObj.SetActive(false);
			mainMenuObj.SetActive(false);
			levelsObj.SetActive(false);
			pauseObj.SetActive(false);
			gameOverObj.SetActive(false);
			levelCompleteObj.SetActive(false);
			howToPlayObj.SetActive(true);
			quitObj.SetActive(false);
		}
		else if (GameManager.Instance.mainstate == GameManager.MainStates.QUIT && !quitObj.activeSelf)
		{
			gameHUDObj.SetActive(false);
			mainMenuObj.SetActive(false);
			levelsObj.SetActive(false);
			pauseObj.SetActive(false);
			gameOverObj.SetActive(false);
			levelCompleteObj.SetActive(false);
			howToPlayObj.SetActive(false);
			quitObj.SetActive(true);
			// The quit panel also requests a splash ad unless "removeads" is 1.
			if (PlayerPrefs.GetInt("removeads", 0) == 0)
			{
				AdsManager.Instance.ShowStartappSplash();
			}
		}
	}
	public void REwardedvideo()
	{
		isadmrevideo = true;
		AdsManager.Instance.ShowRewardedUnityStartappAdmob ();

	
	}
	/// <summary>
	/// Shows the next car, at 0-based index JeepButtonCounter, sets isNext and increments the
	/// counter; Update then hides the car left behind. Every case's check passes except for 5, so
	/// on the last car the call does nothing.
	/// </summary>
	public void Next()
	{
		switch (JeepButtonCounter)
		{
			case 5:
				if (JeepButtonCounter < 5)
				{
					grageCarsArray[JeepButtonCounter].SetActive(true);
					isNext = true;
					isNotDisableFunction = false;
					JeepButtonCounter++;

				}
				break;
			case 4:
				if (JeepButtonCounter < 5)
				{
					grageCarsArray[JeepButtonCounter].SetActive(true);
					isNext = true;
					isNotDisableFunction = false;
					JeepButtonCounter++;

				}
				break;
			case 3:
				if (JeepButtonCounter < 4)
				{
					grageCarsArray[JeepButtonCounter].SetActive(true);

					isNext = true;
					isNotDisableFunction = false;
					JeepButtonCounter++;

				}
				break;
			case 2:
				if (JeepButtonCounter < 3)
				{
					grageCarsArray[JeepButtonCounter].SetActive(true);

					isNext = true;
					isNotDisableFunction = false;
					JeepButtonCounter++;

				}
				break;
			case 1:
				if (JeepButtonCounter < 2)
				{
					grageCarsArray[JeepButtonCounter].SetActive(true);

					isNext = true;
					JeepButtonCounter++;

				}
				break;

		}


	}
	/// <summary>
	/// Mirror of Next: shows the car to the left at index counter - 2, clears isNext and
	/// decrements. On car 1 the check fails and nothing changes.
	/// </summary>
	public void Previous()
	{
		switch (JeepButtonCounter)
		{
			case 5:
				if (JeepButtonCounter > 1)
				{
					grageCarsArray[JeepButtonCounter - 2].SetActive(true);
					isNext = false;
					isNotDisableFunction = false;
					JeepButtonCounter--;

				}
				break;
			case 4:
				if (JeepButtonCounter > 1)
				{
					grageCarsArray[JeepButtonCounter - 2].SetActive(true);
					isNext = false;
					isNotDisableFunction = false;
					JeepButtonCounter--;

				}
				break;
			case 3:
				if (JeepButtonCounter > 1)
				{
					grageCarsArray[JeepButtonCounter - 2].SetActive(true);

					isNext = false;
					isNotDisableFunction = false;
					JeepButtonCounter--;

				}
				break;
			case 2:
				if (JeepButtonCounter > 1)
				{
					grageCarsArray[JeepButtonCounter - 2].SetActive(true);

					isNext = false;
					isNotDisableFunction = false;
					JeepButtonCounter--;

				}
				break;
			case 1:
				if (JeepButtonCounter > 1)
				{
					grageCarsArray[JeepButtonCounter - 2].SetActive(true);

					isNext = false;
					isNotDisableFunction = false;
					JeepButtonCounter--;

				}
				break;

		}

	}
}
