// The start: plays the host's part for the scripts in src/. It registers the scenes that they load,
// builds in each only the objects that they use, and reads typed commands as the phone's screen:
// tap NAME [ARG], swipe X1 Y1 X2 Y2 SECONDS, key Escape, wait SECONDS, look.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		Launch();
		string line;
		// ReadLine gives null when input ends, which ends the program; a blank line goes to
		// Command and does nothing.
		while ((line = Console.ReadLine()) != null)
		{
			Command(line);
		}
	}

	/// <summary>
	/// Registers the scenes and loads the first, Splash.
	/// </summary>
	public static void Launch()
	{
		// Resetting first means a second Launch starts with no root objects, a zero clock and
		// empty PlayerPrefs.
		Engine.Reset();
		Engine.AddScene("Splash", () =>
		{
			Make<GameConfigs>("GameConfigs");
			Make<AndroidInApps>("AndroidInApps");
		});
		Engine.AddScene("Menu", () =>
		{
			Make<Menubtns>("Menubtns");
			// Fields set here are in place before Awake, because Load awakens the scene only after
			// this builder returns.
			menuanim anim = Make<menuanim>("menuanim");
			anim.play = Make("play");
			anim.music = Make("music");
			anim.store = Make("store");
		});
		Engine.AddScene("Loading", () => Make<Loading>("Loading"));
		Engine.AddScene("LevelSelection", LevelSelection);
		Engine.AddScene("Store", () => Make<Menubtns>("Menubtns"));
		Engine.AddScene("MainLevel", MainLevel);
		Engine.AddScene("Win", () => Make<Menubtns>("Menubtns"));
		Engine.AddScene("Fail", () =>
		{
			Make<Menubtns>("Menubtns");
			failanim anim = Make<failanim>("failanim");
			anim.title = Make("title");
			anim.home = Make("home");
			anim.retry = Make("retry");
			anim.more = Make("more");
		});
		Engine.Load("Splash");
	}

	static void LevelSelection()
	{
		Make<Levelbtns>("Levelbtns");
		GameObject levels = Make("Levels");
		levellocksnew locks = Make<levellocksnew>("levellocksnew");
		// levellocksnew must have fields Lock2 to Lock30. GetField gives null for a missing one,
		// and SetValue then throws.
		for (int i = 2; i <= 30; i++)
		{
			typeof(levellocksnew).GetField("Lock" + i).SetValue(locks, Make("Lock" + i, levels.transform));
		}
		levelselanim anim = Make<levelselanim>("levelselanim");
		anim.title = Make("title");
		anim.home = Make("home");
		anim.next = Make("next");
		anim.prev = Make("prev");
	}

	/// <summary>
	/// The ball waits on a stand at the spawn point. Each level holds a shelf of cans 6 units ahead
	/// and three moving targets above and behind it; a trigger under the play area catches what
	/// falls.
	/// </summary>
	static void MainLevel()
	{
		GameObject prefabs = Make("Prefabs");
		// While this is inactive, the templates below get no Awake, no frames and no physics.
		// Clones from Instantiate have no parent, so they are active.
		prefabs.SetActive(false);
		Gameplay gameplay = Make<Gameplay>("Gameplay");
		gameplay.numberOfBalls = 5;
		gameplay.ball = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			GameObject ball = Box("Ball" + (i + 1), prefabs.transform, Vector3.zero, Vector3.one * 0.5f);
			ball.tag = "Player";
			ball.AddComponent<Rigidbody>();
			if (i < 3)
			{
				ball.AddComponent<SwipeBall>();
			}
			else
			{
				// The ball points at itself, and Instantiate remaps that reference to the clone.
				ball.AddComponent<newswipecontrols>().basketball = ball;
			}
			gameplay.ball[i] = ball;
		}
		gameplay.ballStopper = Box("BallStopper", prefabs.transform, Vector3.zero, Vector3.one * 0.6f);
		gameplay.ballStopper.AddComponent<BallStopper>().stopper = Make("stopper", gameplay.ballStopper.transform);
		// The ball's centre at 0.75 with a half height of 0.25 puts its bottom at 0.5. That is the
		// Stand's top (0.25 + 0.5/2), so the ball rests there and does not fall.
		var spawn = new Vector3(0, 0.75f, 0);
		gameplay.spawnPoint = Make("SpawnPoint", null, spawn).transform;
		gameplay.stopperSpawnPoint = Make("StopperSpawnPoint", null, spawn).transform;
		gameplay.ballText = Make<Text>("BallsText");
		Box("Stand", null, new Vector3(0, 0.25f, 0), new Vector3(1, 0.5f, 1));
		LevelTargetmanager targets = Make<LevelTargetmanager>("LevelTargetmanager");
		targets.LevelTarget = 10;
		targets.CounterText = Make<Text>("CounterText");
		LevelsActivate levels = Make<LevelsActivate>("LevelsActivate");
		for (int i = 1; i <= 30; i++)
		{
			GameObject level = Make("Level" + i);
			level.SetActive(false);
			// The shelf top, 3.25 + 0.25 = 3.5, is where the cans' bottoms sit (4 - 0.5). The cans
			// are 0.5 wide at -0.35, 0.35 and 1.1, which leaves gaps of 0.2 and 0.25 between them.
			Box("Shelf", level.transform, new Vector3(0, 3.25f, 6), new Vector3(3, 0.5f, 0.5f));
			Can(level, "Can1", -0.35f).AddComponent<playerhit>();
			Can(level, "Can2", 0.35f).AddComponent<playerhit2>();
			Can(level, "Can3", 1.1f).AddComponent<playerhit3>();
			Box("MovingCan2", level.transform, new Vector3(2.12f, 8, 12), Vector3.one).AddComponent<can2movement>();
			Box("MovingCan3", level.transform, new Vector3(2.12f, 9, 12), Vector3.one).AddComponent<can3movement>();
			Box("MovingCar", level.transform, new Vector3(2.12f, 10, 12), Vector3.one).AddComponent<car1rbrotator>();
			typeof(LevelsActivate).GetField("Level" + i).SetValue(levels, level);
		}
		levels.help3 = Make("help3");
		levels.help4 = Make("help4");
		levels.help7 = Make("help7");
		levels.help3.SetActive(false);
		levels.help4.SetActive(false);
		levels.help7.SetActive(false);
		Make<ParticleSystem>("Effect");
		Make<ParticleSystem>("Effect1");
		Make<ParticleSystem>("Effect2");
		// Its top face is at -4. As a trigger it holds nothing up, and a ball or can falling onto
		// it gets OnTriggerEnter.
		GameObject checker = Box("CanFallChecker", null, new Vector3(0, -5, 0), new Vector3(200, 2, 200));
		checker.GetComponent<BoxCollider>().isTrigger = true;
		checker.AddComponent<CanFallChecker>();
		pausemenu pause = Make<pausemenu>("pausemenu");
		pause.Pausemenu = Make("PauseButton");
		pause.ResumeMenuParent = Make("ResumeMenu");
	}

	static GameObject Can(GameObject level, string name, float x)
	{
		GameObject can = Box(name, level.transform, new Vector3(x, 4, 6), new Vector3(0.5f, 1, 0.5f));
		can.tag = "Cans";
		can.AddComponent<Rigidbody>();
		return can;
	}

	static GameObject Make(string name, Transform parent = null, Vector3 position = default)
	{
		var gameObject = new GameObject(name);
		gameObject.transform.parent = parent;
		gameObject.transform.localPosition = position;
		return gameObject;
	}

	static T Make<T>(string name) where T : Component, new()
	{
		return Make(name).AddComponent<T>();
	}

	static GameObject Box(string name, Transform parent, Vector3 position, Vector3 size)
	{
		GameObject box = Make(name, parent, position);
		box.AddComponent<BoxCollider>().size = size;
		return box;
	}

	public static void Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Every word after the command becomes a number, or 0 when it does not parse. The counts
		// below reject the wrong number of words but not bad numbers.
		float[] numbers = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float n) ? n : 0).ToArray();
		switch (words.FirstOrDefault())
		{
			case null:
				break;
			case "tap" when words.Length > 1:
				Tap(words[1], words.Skip(2).ToArray());
				// The extra frame lets a scene change that the tap requested take effect.
				Engine.Frame();
				break;
			case "swipe" when numbers.Length == 5:
				Swipe(numbers[0], numbers[1], numbers[2], numbers[3], numbers[4]);
				break;
			case "key" when Enum.TryParse(words.ElementAtOrDefault(1), out KeyCode key):
				Input.key = key;
				Engine.Frame();
				Input.key = KeyCode.None;
				break;
			case "wait" when numbers.Length == 1:
				Engine.Run(numbers[0]);
				break;
			case "look":
				Look();
				break;
			default:
				Console.WriteLine("commands: tap NAME [ARG], swipe X1 Y1 X2 Y2 SECONDS, key Escape, wait SECONDS, look");
				break;
		}
	}

	/// <summary>
	/// A button: calls the public method NAME on the active script that has it.
	/// </summary>
	static void Tap(string name, string[] args)
	{
		// This finds the first script with a public method of that name, declared on its own class
		// and taking as many parameters as there are args. Inherited methods are not found.
		MonoBehaviour script = Engine.Active().SelectMany(o => o.components.OfType<MonoBehaviour>()).FirstOrDefault(s =>
			s.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)?.GetParameters().Length == args.Length);
		if (script == null)
		{
			Console.WriteLine("no button " + name);
		}
		else
		{
			script.Call(name, args);
		}
	}

	/// <summary>
	/// One finger dragged from the first point to the second over that time: Began, then Moved (or
	/// Stationary where it stays) each frame, then Ended.
	/// </summary>
	static void Swipe(float x1, float y1, float x2, float y2, float seconds)
	{
		// At 1/60 s a frame, 0.5 s gives 30 frames and 31 touches. 0 s still gives one frame:
		// Began, then Ended.
		int frames = Math.Max(1, (int)Math.Round(seconds / Engine.step));
		for (int i = 0; i <= frames; i++)
		{
			var position = new Vector2(x1 + (x2 - x1) * i / frames, y1 + (y2 - y1) * i / frames);
			bool moved = i > 0 && (x1 != x2 || y1 != y2);
			Input.touch = new Touch { phase = i == 0 ? TouchPhase.Began : i == frames ? TouchPhase.Ended : moved ? TouchPhase.Moved : TouchPhase.Stationary, position = position };
			Engine.Frame();
		}
		Input.touch = null;
	}

	static void Look()
	{
		Console.WriteLine("scene " + Application.loadedLevelName);
		foreach (GameObject gameObject in Engine.Active())
		{
			Text text = gameObject.GetComponent<Text>();
			Console.WriteLine("  " + gameObject.name + " " + gameObject.transform.position + (text == null ? "" : " \"" + text.text + "\""));
		}
	}
}
