/*
 * Checks how a level ends. Meeting the target count or losing the last ball loads Win or Fail
 * after a delay, TotalLevelsUnlocked only ever rises, and the end-screen buttons lead back into
 * the game while keeping CurrentLevel.
 */
using UnityEngine;
using Xunit;

public class EndTests : GameTest
{
	[Fact]
	public void MeetingTheGoalLoadsWinHalfASecondLaterAndUnlocksTheNextLevel()
	{
		PlayLevel(5);
		LevelTargetmanager.TargetsFinished = 4;
		// Still on MainLevel at 0.45 seconds and on Win by 0.55 seconds, which pins the
		// half-second delay.
		Do("wait 0.45");
		Assert.Equal("MainLevel", Scene);
		Do("wait 0.1");
		Assert.Equal("Win", Scene);
		Assert.Equal(6, PlayerPrefs.GetInt("TotalLevelsUnlocked"));
	}

	[Fact]
	public void ReplayingAnEarlierLevelKeepsTheProgress()
	{
		PlayLevel(5);
		// Set after PlayLevel, so progress is already past level 5 when that level is won and is
		// not lowered to 6.
		PlayerPrefs.SetInt("TotalLevelsUnlocked", 8);
		LevelTargetmanager.TargetsFinished = 4;
		Do("wait 0.6");
		Assert.Equal("Win", Scene);
		Assert.Equal(8, PlayerPrefs.GetInt("TotalLevelsUnlocked"));
	}

	[Theory]
	[InlineData("Win", "Next", "LevelSelection")]
	[InlineData("Win", "Retry", "MainLevel")]
	[InlineData("Win", "Home", "Menu")]
	[InlineData("Fail", "Retry", "MainLevel")]
	[InlineData("Fail", "Home", "Menu")]
	public void EndScreenButtonsGoWhereTheySay(string screen, string button, string scene)
	{
		PlayLevel(2);
		Application.LoadLevel(screen);
		// The 2.3-second wait matches the one PlayLevel uses for a scene behind Loading to open.
		Do("wait 0.1", "tap " + button, "wait 2.3");
		Assert.Equal(scene, Scene);
		Assert.Equal(2, PlayerPrefs.GetInt("CurrentLevel"));
	}

	[Fact]
	public void TheLastBallLostLoadsFailOneAndAHalfSecondsLaterWhereItsItemsGrowIn()
	{
		PlayLevel(8);
		Gameplay.instance.DecreaseBalls(1);
		Do("wait 1.45");
		Assert.Equal("MainLevel", Scene);
		Do("wait 0.1");
		Assert.Equal("Fail", Scene);
		Do("wait 1.4");
		// At 1.4 seconds into Fail the title has begun growing while "more" is still at zero
		// scale; 1.2 seconds later "more" has reached full scale.
		Assert.True(Find("title").transform.localScale.x > 0);
		Assert.Equal(0, Find("more").transform.localScale.x);
		Do("wait 1.2");
		Assert.Equal(Vector3.one, Find("more").transform.localScale);
	}
}
