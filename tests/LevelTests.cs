/*
 * Checks play inside MainLevel: which level object and help image show, the ball and goal
 * counters, swipe throws, hit counting, lost balls and moving targets. Waiting swaps the randomly
 * picked ball for a chosen prefab so throw velocities are repeatable. Swipes are typed commands,
 * while Touch feeds one touch phase through a single engine frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	static string Text(string name)
	{
		return Find<UnityEngine.UI.Text>(name).text;
	}

	static string[] ActiveLevels()
	{
		// GameObject.Find returns only active objects, so this lists which of Level1 to Level30 is
		// shown.
		return Enumerable.Range(1, 30).Select(i => "Level" + i).Where(name => Find(name) != null).ToArray();
	}

	/// <summary>
	/// Puts ball prefab N, the fourth being the basketball that newswipecontrols flings, in place of
	/// the waiting ball, which Gameplay picks at random.
	/// </summary>
	static GameObject Waiting(int index)
	{
		Object.Destroy(Ball);
		// Destroy takes effect at the end of a frame, so one frame is run before the replacement
		// appears; otherwise Ball could still find the old one.
		Engine.Frame();
		Transform spawn = Gameplay.instance.spawnPoint;
		return Object.Instantiate(Gameplay.instance.ball[index], spawn.position, spawn.rotation);
	}

	[Fact]
	public void ALevelShowsItsObjectHelpBallsAndGoal()
	{
		PlayLevel(7);
		Assert.Equal(new[] { "Level7" }, ActiveLevels());
		Assert.Equal("Balls : 10", Text("BallsText"));
		Assert.Equal("0/5", Text("CounterText"));
		// Tapping the help removes help7 but leaves the level object in place.
		Do("tap Help7");
		Assert.Null(Find("help7"));
		Assert.NotNull(Find("Level7"));
	}

	[Fact]
	public void Levels3And4ShowTheirOwnHelpAndALevelAboveThirtyKeepsTheScenesValues()
	{
		PlayLevel(3);
		Assert.NotNull(Find("help3"));
		Do("tap Help3");
		Assert.Null(Find("help3"));
		PlayerPrefs.SetInt("CurrentLevel", 4);
		Application.LoadLevel("MainLevel");
		Do("wait 0.1");
		Assert.NotNull(Find("help4"));
		PlayerPrefs.SetInt("CurrentLevel", 31);
		// Level 31 activates no level object, and the counters show the scene's own 5 balls and
		// goal of 10.
		Application.LoadLevel("MainLevel");
		Do("wait 0.1");
		Assert.Empty(ActiveLevels());
		Assert.Equal("Balls : 5", Text("BallsText"));
		Assert.Equal("0/10", Text("CounterText"));
	}

	[Fact]
	public void ASwipeThrowsTheWaitingBallWithSwipeBallsForce()
	{
		PlayLevel(1);
		GameObject ball = Waiting(0);
		// The 30 by 40 swipe becomes an x and y velocity of 1.2 and 1.6, the same 3:4 ratio scaled
		// by 0.04, with a forward speed of 2.
		Do("swipe 0 0 30 40 0.5");
		Assert.Equal(new Vector3(1.2f, 1.6f, 2).ToString(), ball.GetComponent<Rigidbody>().velocity.ToString());
	}

	[Fact]
	public void TheBasketballFlingsWithTheSwipeAndNotWhenItRestsBeforeRelease()
	{
		PlayLevel(1);
		GameObject first = Waiting(3);
		// A straight 400 upward swipe gives y and z of 8; starting 200 to the right gives x of -4,
		// halves y to 4 and leaves z at 8.
		Do("swipe 0 0 0 400 0.5");
		Vector3 straight = first.GetComponent<Rigidbody>().velocity;
		Assert.Equal(new Vector3(0, 8, 8).ToString(), straight.ToString());
		GameObject second = Waiting(3);
		Do("swipe 200 0 0 400 0.5");
		Assert.Equal(new Vector3(-4, 4, 8).ToString(), second.GetComponent<Rigidbody>().velocity.ToString());
		GameObject third = Waiting(3);
		// A touch that rests (Stationary) before it ends leaves the ball unthrown.
		Touch(TouchPhase.Began, 0, 0);
		Touch(TouchPhase.Moved, 0, 200);
		Touch(TouchPhase.Stationary, 0, 200);
		Touch(TouchPhase.Ended, 0, 200);
		Assert.Equal(Vector3.zero.ToString(), third.GetComponent<Rigidbody>().velocity.ToString());
	}

	[Fact]
	public void AHitCountsAndPlaysItsEffectAndAKnockedCanThatFallsCounts()
	{
		PlayLevel(1);
		// Within 0.8 seconds the straight throw has hit two targets, playing the first two effects
		// but not the third.
		Do("swipe 0 0 0 400 1", "wait 0.8");
		Assert.Equal(2, LevelTargetmanager.TargetsFinished);
		Assert.True(Find<ParticleSystem>("Effect").isPlaying);
		Assert.True(Find<ParticleSystem>("Effect1").isPlaying);
		Assert.False(Find<ParticleSystem>("Effect2").isPlaying);
		// After 1.5 more seconds a knocked can has fallen and counted as a third target, and Can1
		// is gone.
		Do("wait 1.5");
		Assert.Equal(3, LevelTargetmanager.TargetsFinished);
		Assert.Null(Find("Can1"));
		// An object made by the test, tagged CanExploding and with a body at y -5, adds one to the
		// score and is destroyed within 0.1 seconds.
		GameObject exploding = new GameObject("ExplodingCan");
		exploding.tag = "CanExploding";
		exploding.transform.position = new Vector3(0, -5, 0);
		exploding.AddComponent<BoxCollider>();
		exploding.AddComponent<Rigidbody>();
		Do("wait 0.1");
		Assert.Equal(1, Gameplay.instance.score);
		Assert.Null(Find("ExplodingCan"));
	}

	[Fact]
	public void ALostBallCostsOneAndBringsANewBallThatItsStopperStopsOnce()
	{
		PlayLevel(1);
		Waiting(0);
		// A sideways swipe misses, and after 1.2 seconds level 1's count has dropped from 3 balls
		// to 2.
		Do("swipe 0 0 400 0 1", "wait 1.2");
		Assert.Equal("Balls : 2", Text("BallsText"));
		Assert.Equal(new Vector3(0, 0.75f, 0).ToString(), Ball.transform.position.ToString());
		// The new ball's stopper is a clone; its collider has become a trigger and no object named
		// stopper remains.
		GameObject stopper = Find("BallStopper(Clone)");
		Assert.Null(Find("stopper"));
		Assert.True(stopper.GetComponent<BoxCollider>().isTrigger);
		Waiting(0);
		Do("swipe 0 0 400 0 1", "wait 1.2");
		Assert.Equal("Balls : 1", Text("BallsText"));
	}

	[Fact]
	public void TheLastLostBallBringsNoNewBall()
	{
		PlayLevel(8);
		Waiting(0);
		// Level 8 starts with a single ball, so this one loss leaves none and no replacement or
		// stopper appears.
		Do("swipe 0 0 400 0 1", "wait 1.2");
		Assert.Equal("Balls : 0", Text("BallsText"));
		Assert.Null(Ball);
		Assert.Null(Find("BallStopper(Clone)"));
	}

	[Fact]
	public void MovingTargetsGoBackAndForthBetweenTheirStops()
	{
		PlayLevel(1);
		string[] movers = { "MovingCan2", "MovingCan3", "MovingCar" };
		var seen = movers.Select(name => new System.Collections.Generic.List<float>()).ToArray();
		// 900 frames, sampling each mover's x position after every frame.
		for (int frame = 0; frame < 60 * 15; frame++)
		{
			Engine.Frame();
			for (int i = 0; i < movers.Length; i++)
			{
				seen[i].Add(Find(movers[i]).transform.position.x);
			}
		}
		Assert.Equal((-6f, 2.12f), (seen[0].Min(), seen[0].Max()));
		Assert.Equal((2.12f, 10.12f), (seen[1].Min(), seen[1].Max()));
		Assert.Equal((-2.12f, 2.12f), (seen[2].Min(), seen[2].Max()));
		// An arrival is a frame where MovingCar reaches ±2.12 after a different x in the frame
		// before.
		var stops = Enumerable.Range(1, seen[2].Count - 1).Where(i => System.Math.Abs(seen[2][i]) == 2.12f && seen[2][i - 1] != seen[2][i]).ToList();
		Assert.True(stops.Count >= 5);
		// Consecutive arrivals 149 to 152 frames apart show a steady crossing time between the
		// stops.
		Assert.All(stops.Zip(stops.Skip(1), (a, b) => b - a), frames => Assert.InRange(frames, 149, 152));
	}
}
