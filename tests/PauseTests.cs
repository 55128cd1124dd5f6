/*
 * Checks pausing a level by button or by Escape. The resume panel replaces the pause button and an
 * ad is shown. A thrown ball holds its position while paused and moves again after resuming, and
 * Retry and Home both leave the pause.
 */
using UnityEngine;
using Xunit;

public class PauseTests : GameTest
{
	[Fact]
	public void PauseShowsTheResumePanelAndAnAdAndResumeHidesIt()
	{
		PlayLevel(1);
		Printed();
		Do("tap OnButtonClick Pause");
		// Pausing shows the Unity video ad.
		Assert.Contains("Unity Ads video shown", Printed());
		Assert.NotNull(Find("ResumeMenu"));
		Assert.Null(Find("PauseButton"));
		Do("tap OnButtonClick Resume");
		Assert.Null(Find("ResumeMenu"));
		Assert.NotNull(Find("PauseButton"));
	}

	[Fact]
	public void RetryReloadsTheLevelWhoseGameplayTakesOverAndHomeGoesToTheMenu()
	{
		PlayLevel(1);
		Gameplay first = Gameplay.instance;
		Do("tap OnButtonClick Pause", "tap OnButtonClick Retry", "wait 0.1");
		Assert.Equal("MainLevel", Scene);
		// After Retry, the reloaded scene's Gameplay object becomes the static instance in place
		// of the first.
		Assert.NotEqual(first, Gameplay.instance);
		Assert.Equal(Find<Gameplay>("Gameplay"), Gameplay.instance);
		Do("tap OnButtonClick Pause", "tap OnButtonClick Home");
		Assert.Equal("Menu", Scene);
		// After leaving a paused level through Home, time runs at normal speed in the menu.
		Assert.Equal(1, Time.timeScale);
	}

	[Theory]
	[InlineData("tap OnButtonClick Pause", "tap OnButtonClick Resume")]
	[InlineData("key Escape", "key Escape")]
	public void AThrownBallStandsStillWhilePausedAndFliesOnAfter(string pause, string resume)
	{
		PlayLevel(1);
		Do("swipe 0 0 0 400 1", "wait 0.1", pause);
		Assert.NotNull(Find("ResumeMenu"));
		Vector3 paused = Ball.transform.position;
		// A full second passes while paused without the ball moving.
		Do("wait 1");
		Assert.Equal(paused.ToString(), Ball.transform.position.ToString());
		Do(resume, "wait 0.1");
		Assert.Null(Find("ResumeMenu"));
		Assert.NotEqual(paused.ToString(), Ball.transform.position.ToString());
	}
}
