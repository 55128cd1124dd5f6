/*
 * Level-select screen handlers that start a chosen level and page through the level grid. Each
 * LevelN button handler checks the saved "TotalLevelsUnlocked" count in PlayerPrefs, then requests
 * an ad, stores N as "CurrentLevel", sets the target scene on Loading and switches to the
 * "Loading" scene. RightArrow and LeftArrow slide the object named "Levels" between four fixed
 * local x positions (0, -1900, -3800, -5700) with an iTween animation. The handlers keep no state
 * of their own: the unlock count and chosen level live in PlayerPrefs, and the current page is
 * read back from the container's position on each tap.
 */
using UnityEngine;

/// <summary>
/// The public parameterless void methods fit Unity's UI button OnClick wiring, where each button
/// calls one handler. Start and Update have empty bodies and do nothing per frame.
/// </summary>
public class Levelbtns : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	/// <summary>
	/// Level1 has no unlock check, so it always starts, even when "TotalLevelsUnlocked" has never
	/// been written.
	/// </summary>
	public void Level1()
	{
		// The ad request comes before the PlayerPrefs write and the scene switch, so it is made
		// while this scene is still loaded.
		GameConfigs.mee.ShowAd("levelselection");
		// The chosen level number is persisted under "CurrentLevel". This is the only value that
		// tells the next scene which of the 40 levels to run, since every handler loads the same
		// "MainLevel" scene.
		PlayerPrefs.SetInt("CurrentLevel", 1);
		// Loading.levelName is a static field, so the value assigned here survives the scene
		// change below.
		Loading.levelName = "MainLevel";
		// Application.LoadLevel loads the intermediate "Loading" scene by name, replacing the
		// current scene.
		Application.LoadLevel("Loading");
	}

	public void Level2()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh save every level from 2 up
		// stays closed. With an unlock count of 5, Level2 through Level5 pass this test and Level6
		// does nothing. A locked tap shows no ad, writes nothing and loads nothing.
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 2)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 2);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level3()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 3)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 3);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level4()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 4)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 4);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level5()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 5)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 5);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level6()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 6)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 6);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level7()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 7)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 7);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level8()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 8)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 8);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level9()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 9)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 9);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	/// <summary>
	/// Every later handler repeats the Level2 pattern with its own number in both the unlock
	/// comparison and the "CurrentLevel" value. Adding a level means adding a handler that keeps
	/// the two numbers equal.
	/// </summary>
	public void Level10()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 10)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 10);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level11()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 11)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 11);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level12()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 12)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 12);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level13()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 13)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 13);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level14()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 14)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 14);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level15()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 15)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 15);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level16()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 16)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 16);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level17()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 17)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 17);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level18()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 18)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 18);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level19()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 19)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 19);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level20()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 20)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 20);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level21()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 21)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 21);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level22()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 22)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 22);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level23()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 23)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 23);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level24()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 24)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 24);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level25()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 25)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 25);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level26()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 26)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 26);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level27()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 27)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 27);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level28()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 28)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 28);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level29()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 29)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 29);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level30()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 30)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 30);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level31()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 31)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 31);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level32()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 32)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 32);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level33()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 33)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 33);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level34()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 34)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 34);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level35()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 35)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 35);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level36()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 36)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 36);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level37()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 37)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 37);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level38()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 38)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 38);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	public void Level39()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 39)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 39);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	/// <summary>
	/// Level40 is the highest handler, so an unlock count above 40 opens nothing further.
	/// </summary>
	public void Level40()
	{
		if (PlayerPrefs.GetInt("TotalLevelsUnlocked") >= 40)
		{
			GameConfigs.mee.ShowAd("levelselection");
			PlayerPrefs.SetInt("CurrentLevel", 40);
			Loading.levelName = "MainLevel";
			Application.LoadLevel("Loading");
		}
	}

	/// <summary>
	/// Moves the grid one page to the right by tweening "Levels" 1900 local units further negative,
	/// over 0.5 seconds with spring easing. Page positions run 0, -1900, -3800, -5700.
	/// </summary>
	public void RightArrow()
	{
		// Finds the page container by name on every tap. If no object named "Levels" exists,
		// levels is null and the transform access below throws.
		GameObject levels = GameObject.Find("Levels");
		// The log prints the world x position, while the page checks below compare the local x
		// position.
		Debug.Log("Position=" + levels.transform.position.x);
		// The page is detected by exact float equality on localPosition.x. A tap while a tween is
		// still running, with the container between pages, matches none of the three values, so
		// that tap does nothing.
		if (levels.transform.localPosition.x == 0f)
		{
			iTween.MoveTo(levels, iTween.Hash("x", -1900, "islocal", true, "time", 0.5f, "easeType", iTween.EaseType.spring));
		}
		// The three checks are separate ifs rather than else-ifs. Only one matches per tap because
		// iTween moves the object over later frames, so localPosition is unchanged within this
		// call. Starting at -1900, the first check fails, this one starts a move to -3800, and the
		// third still sees -1900.
		if (levels.transform.localPosition.x == -1900f)
		{
			iTween.MoveTo(levels, iTween.Hash("x", -3800f, "islocal", true, "time", 0.5f, "easeType", iTween.EaseType.spring));
		}
		// At -5700, the last page, none of the checks match, so RightArrow does nothing.
		if (levels.transform.localPosition.x == -3800f)
		{
			iTween.MoveTo(levels, iTween.Hash("x", -5700, "islocal", true, "time", 0.5f, "easeType", iTween.EaseType.spring));
		}
	}

	/// <summary>
	/// Mirror of RightArrow: tweens "Levels" 1900 local units toward 0 with the same time and
	/// easing. The same exact-position matching applies.
	/// </summary>
	public void LeftArrow()
	{
		// Looks up "Levels" by name on every tap, as RightArrow does, with the same null risk when
		// no such object exists.
		GameObject levels = GameObject.Find("Levels");
		// At 0, the first page, no check matches and the tap is ignored.
		if (levels.transform.localPosition.x == -1900f)
		{
			iTween.MoveTo(levels, iTween.Hash("x", 0f, "islocal", true, "time", 0.5f, "easeType", iTween.EaseType.spring));
		}
		if (levels.transform.localPosition.x == -3800f)
		{
			iTween.MoveTo(levels, iTween.Hash("x", -1900f, "islocal", true, "time", 0.5f, "easeType", iTween.EaseType.spring));
		}
		// From -5700 the grid returns to -3800. The earlier checks have already failed because the
		// position does not change within this call.
		if (levels.transform.localPosition.x == -5700f)
		{
			iTween.MoveTo(levels, iTween.Hash("x", -3800f, "islocal", true, "time", 0.5f, "easeType", iTween.EaseType.spring));
		}
	}
}
