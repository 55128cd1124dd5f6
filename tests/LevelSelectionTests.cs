/*
 * Checks the level-selection screen. It looks at which Lock objects remain, refuses taps on locked
 * levels, and tracks the x position of the Levels list. The unlocked count or the arrows move that
 * list between four stops, 1900 apart, from 0 to -5700.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelSelectionTests : GameTest
{
	static bool[] Locks()
	{
		// Locks exist for levels 2 to 30 (Range(2, 29) gives 29 entries); an entry is true while
		// that lock object can still be found.
		return Enumerable.Range(2, 29).Select(i => Find("Lock" + i) != null).ToArray();
	}

	static float Page()
	{
		return Find("Levels").transform.localPosition.x;
	}

	[Fact]
	public void AFirstRunOpensOnlyLevel1()
	{
		Do("wait 1.1", "tap Play", "wait 2.3");
		Assert.Equal(1, PlayerPrefs.GetInt("TotalLevelsUnlocked"));
		Assert.All(Locks(), Assert.True);
		Do("tap Level2", "wait 2.3");
		Assert.Equal("LevelSelection", Scene);
		Do("tap Level1");
		Assert.Equal("Loading", Scene);
		Do("wait 2.3");
		Assert.Equal("MainLevel", Scene);
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentLevel"));
	}

	[Fact]
	public void UnlockedLevelsLoseTheirLocksAndTheListScrollsToTheirPage()
	{
		Do("wait 1.1");
		PlayerPrefs.SetInt("TotalLevelsUnlocked", 20);
		// The extra 0.6 seconds lets the list finish moving to its page.
		Do("tap Play", "wait 2.3", "wait 0.6");
		Assert.Equal(Enumerable.Range(2, 29).Select(i => i > 20).ToArray(), Locks());
		// Level 20 sits on the third stop, two pages of 1900 from 0.
		Assert.Equal(-3800, Page());
	}

	[Fact]
	public void AboveThirtyEveryLockIsHiddenAndTheListGoesToTheLastPage()
	{
		Do("wait 1.1");
		PlayerPrefs.SetInt("TotalLevelsUnlocked", 31);
		Do("tap Play", "wait 2.3", "wait 0.6");
		Assert.All(Locks(), Assert.False);
		Assert.Equal(-5700, Page());
	}

	[Fact]
	public void ArrowsPageBetweenTheFourStopsAndStopAtTheEnds()
	{
		Do("wait 1.1", "tap Play", "wait 2.3");
		foreach (float stop in new[] { -1900f, -3800f, -5700f, -5700f })
		{
			// Each right tap moves one stop left; the fourth stays at -5700, the last page.
			Do("tap RightArrow", "wait 0.6");
			Assert.Equal(stop, Page());
		}
		foreach (float stop in new[] { -3800f, -1900f, 0f, 0f })
		{
			Do("tap LeftArrow", "wait 0.6");
			Assert.Equal(stop, Page());
		}
	}

	[Fact]
	public void ATapWhileThePageMovesIsIgnored()
	{
		// The second tap comes 0.1 seconds into the first move and is dropped, so the list ends
		// one page over.
		Do("wait 1.1", "tap Play", "wait 2.3", "tap RightArrow", "wait 0.1", "tap RightArrow", "wait 1");
		Assert.Equal(-1900, Page());
	}
}
