/*
 * Pins down the single rules the jobs rest on: lap counting over checkpoints, car prices, level
 * locks by LevelLOcked, the arrow's target, where continue goes without a saved place, and which
 * object each trigger answers to.
 */
using Xunit;

// The rules that the jobs rest on, related cases together.
public class RuleTests : Play {
	[Fact]
	public void LapCountsOnlyAfterEveryCheckpointInOrder() {
		Start();
		// With NumberOfCPs set to 3, the checkpoints are hit out of order, and the first Finish
		// still gives lap 1.
		Run("set \"Lap and CPSystem\" b.NumberOfCPs 3", "enter Player CP1", "enter Player CP3", "enter Player CP2", "enter Player Finish", "wait 0.02");
		Assert.Equal("Lap 1 / 3", Value("\"Lap and CPSystem\"", "text"));
		// CP3 alone and then Finish give lap 2.
		Run("enter Player CP3", "enter Player Finish", "wait 0.02");
		Assert.Equal("Lap 2 / 3", Value("\"Lap and CPSystem\"", "text"));
		// A Finish with no checkpoint since the last lap leaves the count at 2.
		Run("enter Player Finish", "wait 0.02");
		Assert.Equal("Lap 2 / 3", Value("\"Lap and CPSystem\"", "text"));
	}

	[Fact]
	public void CarUnlockThresholds() {
		// 5000 points are too few for car 3, and the refusal leaves the score untouched. Car 2
		// costs 4000, which leaves 1000.
		Start("totalscore=5000");
		Run("click GUIManager jeep3lock", "wait 0.02");
		Assert.True(Active("notenoughpoints") && Active("lock3") && !Active("playlock[1]"));
		Assert.Equal("5000", Value("ScoreManager", "totalscore"));
		Run("click GUIManager ok", "click GUIManager jeep2lock", "wait 0.02");
		Assert.True(!Active("notenoughpoints") && !Active("lock2"));
		Assert.Equal("1000", Value("ScoreManager", "totalscore"));
	}

	[Fact]
	public void LevelLocksFollowLevelLOcked() {
		Start();
		Assert.True(Active("level2lock") && Active("level15lock"));
		Start("LevelLOcked=15");
		Assert.False(Active("level2lock") || Active("level9lock") || Active("level15lock"));
	}

	[Fact]
	public void ArrowFacesTheFirstCheckpointStillStandingOfLevelsOneToTen() {
		Start();
		StartLevel(2);
		PassCheckpoints(2, 2);
		Run("wait 2");
		// After two checkpoints of level 2, the arrow faces the next checkpoint still standing.
		Assert.Equal(53.13f, Yaw("Arrow"), 1);
		Run("click GUIManager OnMenu", "wait 4.1", "wait 2");
		float yaw = Yaw("Arrow");
		// In level 11, the arrow keeps the yaw it had in the menu.
		StartLevel(11);
		Run("wait 2");
		Assert.Equal(yaw, Yaw("Arrow"), 3);
	}

	[Fact]
	public void ContinueWithoutASavedPlaceReturnsToTheStart() {
		Start();
		StartLevel(1);
		// With no posc entered, continue puts the car back at the origin.
		Run("move Player 40 0 40", "enter Player Enemy", "wait 0.6", "click GUIManager contin", "wait 0.02");
		Assert.StartsWith("Player active position (0, 0, 0)", Run("show Player"));
	}

	[Fact]
	public void TriggersHearOnlyTheirOwnTagOrName() {
		Start();
		StartLevel(1);
		// Each of these triggers ignores the object sent in, so the state, isbo and the lap count
		// stay as they were until the Player itself reaches Finish.
		Run("wait 3", "enter Player FinishLine", "enter opponentcars[0] Nos", "enter opponentcars[0] CP1", "enter opponentcars[0] Finish", "wait 0.02");
		Assert.Equal("GAME", Value("GameManager", "mainstate"));
		Assert.Equal("False", Value("Nos", "isbo"));
		Run("enter Player Finish", "wait 0.02");
		Assert.Equal("Lap 1 / 3", Value("\"Lap and CPSystem\"", "text"));
	}
}
