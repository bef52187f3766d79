/*
 * Each test feeds command lines through Run and checks what comes back: object members, active
 * panels, GameManager states, stored prefs and printed engine calls. Timings rest on the default
 * 50 frames a second, so wait 0.02 is one frame. Waits are set just before and just after the
 * moment a delayed change should land, which pins its timing down. Prefs passed to Start, such as
 * totalscore=4000, set the stored progress a test begins from.
 */
using System.Globalization;
using Xunit;

// One test for each job of the game, played through the start.
public class JobTests : Play {
	[Fact]
	public void LoadingScreenFillsThenOpensGamePlay() {
		Open();
		// Half full after 4 s means an 8 s fill: 3.98 s more still leaves scene 0, and one more
		// 0.02 s frame loads GamePlay.
		Run("wait 4");
		Assert.Equal(0.5f, Number("LoadingBar", "fillAmount"), 2);
		Run("wait 3.98");
		Assert.Contains("scene 0", Run("show"));
		Run("wait 0.02");
		Assert.Contains("scene 1 \"GamePlay\"", Run("show"));
		// A fifth of the loading bar after 1 s fits the 5 s level load timed in
		// LevelStartsAfterLoading.
		Run("wait 0.02", "click GUIManager level1", "wait 1");
		Assert.Equal(0.2f, Number("isloading", "fillAmount"), 2);
	}

	[Fact]
	public void MainMenuSwitchesPanels() {
		Assert.Contains("AdsManager: ShowSmartBannerAtBottom", Start());
		Assert.True(Active("jeepmenu") && Active("mainMenuObj"));
		Assert.False(Active("levelpannel") || Active("gameHUDObj"));
		// State changes reach the panels a frame later, since GUIManager shows the current state's
		// panel each frame; hence the 0.02 s wait.
		Run("click GUIManager OnPlay", "wait 0.02");
		Assert.True(Active("levelsObj") && Active("jeepmenu"));
		Assert.Equal("LEVELS", Value("GameManager", "mainstate"));
		// These buttons switch their objects directly, so no frame is needed before checking.
		Run("click GUIManager levelpannels");
		Assert.True(Active("levelpannel") && !Active("jeepmenu"));
		Run("click GUIManager levebackToselection");
		Assert.True(!Active("levelpannel") && Active("jeepmenu"));
		Run("click GUIManager selectionbacktomenue", "wait 0.02");
		Assert.True(!Active("jeepmenu") && Active("mainMenuObj"));
		Run("click GUIManager OnHowToPlay", "wait 0.02");
		Assert.True(Active("howToPlayObj") && !Active("mainMenuObj"));
		Run("click GUIManager jeep2lock", "click GUIManager oknetwoking");
		Assert.True(Active("notenoughpoints") && !Active("internetnotworking"));
		Run("click GUIManager ok");
		Assert.False(Active("notenoughpoints"));
	}

	[Fact]
	public void EscapeStepsBetweenStates() {
		Start();
		string[] panels = { "mainMenuObj", "quitObj", "levelsObj", "howToPlayObj", "gameHUDObj", "pauseObj" };
		// Presses Escape for one frame, then expects the state to be the second argument and, of
		// the six panels, only the first argument's to be active.
		System.Action<string, string> escape = (from, to) => {
			Run("key Escape", "wait 0.02");
			Assert.Equal(to, Value("GameManager", "mainstate"));
			foreach (string panel in panels) Assert.Equal(panel == from, Active(panel));
		};
		// From the menu Escape opens the quit state and a second press returns; levels and
		// how-to-play also fall back to the menu, while in a race it toggles pause.
		escape("quitObj", "QUIT");
		escape("mainMenuObj", "MENU");
		Run("click GUIManager OnPlay", "wait 0.02");
		escape("mainMenuObj", "MENU");
		Run("click GUIManager OnHowToPlay", "wait 0.02");
		escape("mainMenuObj", "MENU");
		StartLevel(1);
		escape("pauseObj", "PAUSE");
		escape("gameHUDObj", "GAME");
	}

	[Fact]
	public void QuitDialogAsksAndQuits() {
		Start();
		Assert.Contains("AdsManager: ShowStartappSplash", Run("click GUIManager OnQuit", "wait 0.02"));
		Assert.True(Active("quitObj"));
		Run("click GUIManager No", "wait 0.02");
		Assert.True(Active("mainMenuObj") && !Active("quitObj"));
		// Yes ends the run: Host.Ended follows the quit flag, so Main's command loop would stop.
		Assert.Contains("Application.Quit", Run("click GUIManager OnQuit", "click GUIManager Yes"));
		Assert.True(host.Ended);
	}

	[Fact]
	public void GarageStepsCarsAndKeepsTheChoice() {
		Start();
		// The counter starts at 1: four presses reach 5 and hide Next, and a fifth press leaves it
		// at 5; counter 5 shows index 4 of each car array.
		Run("click GUIManager Next", "wait 0.02", "click GUIManager Next", "wait 0.02", "click GUIManager Next", "wait 0.02", "click GUIManager Next", "wait 0.02");
		Assert.False(Active("nextButton"));
		Run("click GUIManager Next", "wait 0.02");
		Assert.Equal("5", Value("GUIManager", "JeepButtonCounter"));
		for (int i = 0; i < 5; i++) {
			Assert.Equal(i == 4, Active("grageCarsArray[" + i + "]"));
			Assert.Equal(i == 4, Active("selection[" + i + "]"));
			Assert.Equal(i == 4, Active("playselection[" + i + "]"));
		}
		Run("click GUIManager Previous", "wait 0.02", "click GUIManager Previous", "wait 0.02", "click GUIManager Previous", "wait 0.02", "click GUIManager Previous", "wait 0.02");
		Assert.False(Active("previousButton"));
		Assert.True(Active("grageCarsArray[0]") && !Active("grageCarsArray[1]"));
		// After the menu reload the second car is still chosen, so the counter outlives the scene
		// load.
		Run("click GUIManager Next", "wait 0.02", "click GUIManager OnMenu", "wait 4.1");
		Assert.Equal("2", Value("GUIManager", "JeepButtonCounter"));
		Assert.True(Active("grageCarsArray[1]") && Active("selection[1]") && !Active("grageCarsArray[0]"));
	}

	[Fact]
	public void CarUnlockTakesPointsAndStays() {
		// Car 2 costs the whole 4000 here: the prefs drop to totalscore=0, and ScoreManager reads
		// 0 back in Awake after the reload.
		Start("totalscore=4000");
		Run("click GUIManager jeep2lock", "wait 0.02");
		Assert.True(!Active("lock2") && Active("playlock[0]") && !Active("notenoughpoints"));
		Assert.Contains("LockLevel=2", Run("prefs"));
		Assert.Contains("totalscore=0", Run("prefs"));
		Run("click GUIManager OnMenu", "wait 4.1");
		Assert.True(!Active("lock2") && Active("playlock[0]") && Active("lock3"));
		Assert.Equal("0", Value("ScoreManager", "totalscore"));
		Run("click GUIManager jeep5lock");
		Assert.True(Active("notenoughpoints") && Active("lock5"));
	}

	[Fact]
	public void LevelStartsAfterLoading() {
		// LevelLOcked=3 opens levels up to 3, so only level 4's lock stays.
		Start("LevelLOcked=3");
		Assert.True(!Active("level2lock") && !Active("level3lock") && Active("level4lock"));
		Assert.Contains("AdsManager: ShowInterstitial", Run("click GUIManager level1"));
		Assert.True(Active("levelsArrayo[0]") && Active("isloading"));
		// Still MENU at 4.9 s and GAME by 5.1 s pins the level load to 5 s; opponents and
		// GamePlayObjects join 3 s into the race.
		Run("wait 4.9");
		Assert.Equal("MENU", Value("GameManager", "mainstate"));
		Run("wait 0.2");
		Assert.Equal("GAME", Value("GameManager", "mainstate"));
		Assert.True(Active("gameHUDObj") && !Active("isloading"));
		Assert.Equal("True", Value("Player", "RCC_CarControllerV3.enabled"));
		Assert.Equal("True", Value("s1[2]", "isPlaying"));
		Assert.Equal(300, Number("GUIManager", "time"), 0);
		Assert.False(Active("opponentcars[0]") || Active("GamePlayObjects"));
		Run("wait 3");
		Assert.True(Active("opponentcars[0]") && Active("opponentcars[1]") && Active("GamePlayObjects"));
	}

	[Fact]
	public void RaceHudCountsDownAndTimesOut() {
		Start();
		StartLevel(1);
		// The countdown reads 02 by 0.5 s, 01 by 1.5 s, GO by 2 s and is cleared by 3 s.
		Assert.Equal("03", Value("starttime", "text"));
		Run("wait 0.5");
		Assert.Equal("02", Value("starttime", "text"));
		Run("wait 1");
		Assert.Equal("01", Value("starttime", "text"));
		Run("wait 0.5");
		Assert.Equal("GO", Value("starttime", "text"));
		Run("wait 1");
		Assert.Equal("", Value("starttime", "text"));
		Assert.Equal("04:56", Value("timer", "text"));
		// 1.5 s minus the 1 s waited leaves 0.5 s, which shows as 00:00 in whole seconds; 0.6 s
		// later the time is out, the game is over and timeScale is 0.
		Run("set GUIManager GUIManager.time 1.5", "wait 1");
		Assert.Equal("00:00", Value("timer", "text"));
		Run("wait 0.6");
		Assert.Equal("GAMEOVER", Value("GameManager", "mainstate"));
		Assert.True(Active("gameOverObj"));
		Assert.Contains("timeScale 0", Run("show"));
	}

	[Fact]
	public void CheckpointsCompleteTheLevel() {
		Start();
		StartLevel(1);
		// The first checkpoint of level 1 is destroyed once passed, so show L1C0 fails, and the
		// next one appears.
		PassCheckpoints(1, 1);
		Assert.True(Active("L1C1") && Run("show L1C0").StartsWith("cannot"));
		PassCheckpoints(1, 10);
		// After the tenth the finish camera comes on; the complete panel lands between 1.9 and 2.1
		// s, saving 300 as the best score and unlocking level 2.
		Assert.Equal("5", Value("Changecam", "camIndex"));
		Assert.True(Active("camcomplete"));
		Run("wait 1.9");
		Assert.Equal("GAME", Value("GameManager", "mainstate"));
		Run("wait 0.2");
		Assert.Equal("False", Value("Player", "RCC_CarControllerV3.enabled"));
		Assert.Equal("LEVELCOMPLETE", Value("GameManager", "mainstate"));
		Assert.True(Active("levelCompleteObj"));
		Assert.Equal("300", Value("Bestscore", "text"));
		Assert.Contains("timeScale 0", Run("show"));
		Assert.Contains("LevelLOcked=2", Run("prefs"));
		Assert.Contains("totalscore=300", Run("prefs"));
		Run("click GUIManager NextLevelplay", "wait 0.04");
		Assert.Equal("LEVELS", Value("GameManager", "mainstate"));
		Assert.True(Active("levelpannel") && !Active("level2lock") && Active("level3lock"));
		// A replay that scores below the best keeps the best and the levels unlocked after it.
		Start("LevelLOcked=5", "scorepref=600");
		StartLevel(1);
		PassCheckpoints(1, 10);
		Run("wait 2.1");
		Assert.Equal("600", Value("Bestscore", "text"));
		string prefs = Run("prefs");
		Assert.True(prefs.Contains("LevelLOcked=5") && prefs.Contains("scorepref=600"));
	}

	[Fact]
	public void ArrowTurnsToTheNextCheckpoint() {
		Start();
		StartLevel(1);
		Run("wait 2");
		// 63.43° is the angle whose tangent is 2 and 45° that of 1, so the arrow turns as the next
		// checkpoint changes.
		Assert.Equal(63.43f, Yaw("Arrow"), 1);
		PassCheckpoints(1, 1);
		Run("wait 2");
		Assert.Equal(45f, Yaw("Arrow"), 1);
	}

	[Fact]
	public void PauseStopsTheRaceAndResumeGoesOn() {
		Start();
		StartLevel(1);
		Assert.Contains("AdsManager: ShowUnityHeyzappStartapp", Run("click GUIManager OnPause", "wait 0.04"));
		Assert.Equal("PAUSE", Value("GameManager", "mainstate"));
		Assert.True(Active("pauseObj") && !Active("gameHUDObj"));
		// Pausing sets soundState to 0, which SoundManager applies to every source each frame, and
		// timeScale 0 keeps the race timer still through 2 s.
		Assert.Equal("True", Value("s1[0]", "mute"));
		Assert.Contains("timeScale 0", Run("show"));
		string timer = Value("GUIManager", "time");
		Run("wait 2");
		Assert.Equal(timer, Value("GUIManager", "time"));
		Run("click GUIManager OnResume", "wait 1");
		Assert.Equal("GAME", Value("GameManager", "mainstate"));
		Assert.True(Active("gameHUDObj") && !Active("pauseObj"));
		Assert.Equal("False", Value("s1[0]", "mute"));
		// One second of resumed play takes about 1 s off the timer; the range allows for frame
		// rounding.
		Assert.InRange(float.Parse(timer, CultureInfo.InvariantCulture) - Number("GUIManager", "time"), 0.9f, 1.1f);
	}

	[Fact]
	public void CrashThenContinueFromTheSavedPlace() {
		Start();
		StartLevel(1);
		// posc saves the place at (5, 0, 7) before the car moves away and hits Enemy; the
		// game-over panel comes between 0.48 and 0.52 s after the hit.
		Run("wait 3", "move Player 5 0 7", "enter Player posc", "move Player 50 0 70", "enter Player Enemy", "wait 0.48");
		Assert.False(Active("gameOverObj"));
		Run("wait 0.04");
		Assert.True(Active("gameOverObj") && Active("screendamage") && Active("continuebuttonon"));
		Assert.Equal("True", Value("Player", "isKinematic"));
		Run("click GUIManager contin", "wait 0.02");
		// Continue puts the car back at the saved place; it is no longer kinematic after 3 s and
		// is racing again by 5 s.
		Assert.StartsWith("Player active position (5, 0, 7)", Run("show Player"));
		Assert.True(Active("isloading") && !Active("opponentcars[0]"));
		Run("wait 3");
		Assert.Equal("False", Value("Player", "isKinematic"));
		Run("wait 2");
		Assert.Equal("GAME", Value("GameManager", "mainstate"));
		Assert.True(Active("opponentcars[0]") && Active("opponentcars[1]") && !Active("isloading"));
	}

	[Fact]
	public void OpponentAtTheFinishWins() {
		Start();
		StartLevel(1);
		// An opponent at the finish loses the race for the player, with no continue offered.
		Run("wait 3", "enter opponentcars[1] FinishLine", "wait 0.02");
		Assert.Equal("Your Opponent Won", Value("youLose", "text"));
		Assert.False(Active("continuebuttonon"));
		Assert.Equal("GAMEOVER", Value("GameManager", "mainstate"));
	}

	[Fact]
	public void RestartPlaysTheSameLevelAgain() {
		Start();
		// Car 5 is chosen before level 3; the restart reloads between 0.48 and 0.52 s after the
		// click and keeps both the level and the car, with level 3's 200 s timer.
		Run("click GUIManager Next", "click GUIManager Next", "click GUIManager Next", "click GUIManager Next", "wait 0.02");
		StartLevel(3);
		Run("wait 10", "click GUIManager OnRestart", "wait 0.48");
		Assert.True(Active("levelsArrayo[2]"));
		Run("wait 0.04");
		Assert.False(Active("levelsArrayo[2]"));
		Assert.True(Active("isloading"));
		Assert.Equal("3", Value("GUIManager", "levels"));
		Run("wait 5");
		Assert.Equal("GAME", Value("GameManager", "mainstate"));
		Assert.True(Active("gameHUDObj"));
		Assert.Equal("5", Value("GUIManager", "JeepButtonCounter"));
		Assert.Equal(200, Number("GUIManager", "time"), 0);
	}

	[Fact]
	public void MenuButtonReloadsIntoTheMenu() {
		Start();
		StartLevel(2);
		Assert.Contains("AdsManager: ShowInterstitial", Run("click GUIManager OnMenu"));
		// The menu reload lands between 3.9 and 4.1 s after the click.
		Run("wait 3.9");
		Assert.True(Active("isloading") && Active("levelsArrayo[1]"));
		Run("wait 0.2");
		Assert.True(!Active("levelsArrayo[1]") && Active("mainMenuObj") && !Active("gameHUDObj"));
		Assert.Equal("MENU", Value("GameManager", "mainstate"));
	}

	[Fact]
	public void CamerasFollowTheIndexAndWrap() {
		Start();
		string[] cams = { "cam1", "cam2", "cam3", "cam4", "cam5", "cam6", "cam7" };
		// camIndex runs from 0 to 1 to 2 and wraps to 0; at index 1 only cam2 shows, and at index
		// 2 cam3 to cam7 all show.
		foreach (int index in new[] { 1, 2, 0 }) {
			Run("click Changecam ChangeCamera", "wait 0.02");
			Assert.Equal(index.ToString(), Value("Changecam", "camIndex"));
			for (int i = 0; i < 7; i++) Assert.Equal(index == 2 ? i >= 2 : i == index, Active(cams[i]));
		}
	}

	[Fact]
	public void LapsCountAfterTheCheckpointsAndEndTheRace() {
		Start();
		Run("enter Player Finish", "wait 0.02");
		Assert.Equal("Lap 1 / 3", Value("\"Lap and CPSystem\"", "text"));
		Run("enter Player CP1", "enter Player Finish", "wait 0.02");
		Assert.Equal("Lap 2 / 3", Value("\"Lap and CPSystem\"", "text"));
		Run("enter Player CP1", "enter Player Finish", "wait 0.02");
		Assert.Equal("Lap 3 / 3", Value("\"Lap and CPSystem\"", "text"));
		// OnPlay first moves the state to LEVELS, so MENU afterwards comes from the third lap
		// ending the race.
		Run("click GUIManager OnPlay", "enter Player CP1", "enter Player Finish", "wait 0.02");
		Assert.Equal("MENU", Value("GameManager", "mainstate"));
	}

	[Fact]
	public void WaterMovesAndChanges() {
		Start();
		// The scripts read the time of the frame's start: one frame before the time shown.
		float t = float.Parse(Run("wait 1", "show").Split(" time ")[1].Split(' ')[0], CultureInfo.InvariantCulture) - 0.02f;
		string[] vertex = Value("Waves", "mesh").Split("), (")[1].Split(", ");
		// The second vertex's height follows 10·sin(t + 1), within a small tolerance.
		Assert.InRange(float.Parse(vertex[1], CultureInfo.InvariantCulture) - 10 * (float)System.Math.Sin(t + 1), -0.01f, 0.31f);
		string material = Value("Water", "material");
		Assert.StartsWith("color RGBA(1, 1, 1, 0.5) offset (", material);
		Assert.EndsWith(") tiling (3, 3)", material);
		// For example, time 1 after wait 1 gives t = 0.98, so the offset is 0.98 × 0.7 × 0.15 ≈
		// 0.10.
		Assert.Equal(t * 0.7f * 0.15f, float.Parse(material.Split('(')[2].Split(',')[0], CultureInfo.InvariantCulture), 2);
		// Space steps the shown water on by one; the second Space and then Escape leave waters[0]
		// showing.
		Run("key Space", "wait 0.02");
		Assert.True(!Active("waters[0]") && Active("waters[1]") && !Active("waters[2]"));
		Run("key Space", "wait 0.02", "key Escape", "wait 0.02");
		Assert.True(Active("waters[0]") && !Active("waters[2]"));
	}

	[Fact]
	public void FpsDisplayShowsTheSmoothedFrameTime() {
		Start();
		// At 50 frames a second each frame is 20 ms.
		Assert.Contains("label \"20.0 ms (50 fps)\"", Run("wait 3", "show"));
	}

	[Fact]
	public void TerrainColliderComesBack() {
		Start();
		// Disabled by set, the collider is back on after one frame.
		Run("set Terrain TerrainCollider.enabled false");
		Assert.Equal("False", Value("Terrain", "enabled"));
		Run("wait 0.02");
		Assert.Equal("True", Value("Terrain", "enabled"));
	}

	[Fact]
	public void AdsStayAwayOnceRemovedAndStorePagesOpen() {
		// With ads removed the in-app buttons hide and no automatic ad shows through start, race
		// and pause; ads that are requested still show.
		string output = Start("removeads=1", "LevelsCompleted=20");
		Assert.False(Active("inapp[0]") || Active("inapp[1]"));
		output += StartLevel(1) + Run("click GUIManager OnPause", "wait 0.04", "key Escape", "wait 0.04");
		Assert.DoesNotContain("AdsManager: Show", output);
		Assert.Contains("AdsManager: ShowRewardedUnityStartappAdmob", Run("click GUIManager Rewardedvideopp"));
		Assert.Equal("True", Value("GUIManager", "isadmrevideo"));
		Assert.Contains("Application.OpenURL https://play.google.com/store/apps/details?id=com.example.gameone", Run("click GUIManager Rate"));
		Assert.Contains("Application.OpenURL https://play.google.com/store/apps/details?id=com.example.gametwo", Run("click GUIManager Batbiker"));
		// Scoreads before finishing raises the best score to 600, against 300 in a plain run.
		Run("click GUIManager Scoreads");
		PassCheckpoints(1, 10);
		Run("wait 2.1");
		Assert.Equal("600", Value("Bestscore", "text"));
	}

	[Fact]
	public void BoostZoneFlagsThePlayer() {
		Start();
		Run("enter Player Nos");
		Assert.Equal("True", Value("Nos", "isbo"));
		Run("exit Player Nos");
		Assert.Equal("False", Value("Nos", "isbo"));
	}

	[Fact]
	public void SoundsMuteAtGameOverAndComeBackOnContinue() {
		Start();
		StartLevel(1);
		Run("enter Player Enemy", "wait 0.6");
		// A crash mutes the sound through soundState 0; continue, followed by 5.1 s of loading,
		// brings it back to 1.
		Assert.Equal("0", Value("SoundManager", "soundState"));
		Assert.Equal("True", Value("s1[2]", "mute"));
		Run("click GUIManager contin", "wait 5.1");
		Assert.Equal("1", Value("SoundManager", "soundState"));
		Assert.Equal("False", Value("s1[2]", "mute"));
	}
}
