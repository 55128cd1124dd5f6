// Stand-in for the Unity engine, not Unity itself: the frame loop, scenes, game clock, input and
// the small static services (Application, PlayerPrefs, Debug, Random, Mathf) that the scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// The host's side: register scenes, load the first, run frames. A frame runs Start for new
	/// scripts, Update, due Invokes and coroutines, physics, OnGUI, then destroys and a pending load.
	/// </summary>
	internal static class Engine
	{
		internal class Scheduled
		{
			public MonoBehaviour owner;
			public double due;
			public string method;
			public IEnumerator routine;
		}

		internal const float step = 1f / 60;
		internal static double now;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Scheduled> scheduled = new List<Scheduled>();
		internal static List<Object> destroying = new List<Object>();
		internal static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static string pending;
		static bool building;

		internal static void AddScene(string name, Action build)
		{
			scenes[name] = build;
		}

		internal static void Reset()
		{
			objects.Where(o => o.transform.parent == null).ToList().ForEach(DestroyNow);
			scheduled.Clear();
			destroying.Clear();
			pending = null;
			now = 0;
			Time.timeScale = 1;
			Input.touch = null;
			Input.key = KeyCode.None;
			PlayerPrefs.DeleteAll();
		}

		/// <summary>
		/// Destroys every object that DontDestroyOnLoad did not keep, then builds the scene. Awake
		/// comes after the builder has set the objects' fields.
		/// </summary>
		internal static void Load(string name)
		{
			objects.Where(o => o.transform.parent == null && !o.kept).ToList().ForEach(DestroyNow);
			Application.loadedLevelName = name;
			building = true;
			scenes[name]();
			building = false;
			objects.Where(o => o.transform.parent == null).ToList().ForEach(Awaken);
		}

		internal static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / step); i++)
			{
				Frame();
			}
		}

		internal static void Frame()
		{
			Time.deltaTime = step * Time.timeScale;
			now += Time.deltaTime;
			foreach (MonoBehaviour script in Scripts().Where(s => !s.started))
			{
				script.started = true;
				script.Call("Start");
			}
			Send("Update");
			foreach (Scheduled item in scheduled.ToList())
			{
				if (item.owner.destroyed)
				{
					scheduled.Remove(item);
				}
				else if (now >= item.due - 1e-6)
				{
					scheduled.Remove(item);
					if (item.method != null)
					{
						item.owner.Call(item.method);
					}
					else
					{
						Step(item);
					}
				}
			}
			Physics.Simulate();
			Send("OnGUI");
			foreach (Object obj in destroying.ToList())
			{
				if (obj is GameObject gameObject)
				{
					DestroyNow(gameObject);
				}
				else if (obj is Component component)
				{
					component.gameObject.components.Remove(component);
					component.destroyed = true;
				}
			}
			destroying.Clear();
			if (pending != null)
			{
				string name = pending;
				pending = null;
				Load(name);
			}
		}

		/// <summary>
		/// Runs a coroutine to its next yield. WaitForSeconds waits on the game clock, anything else
		/// waits a frame.
		/// </summary>
		internal static void Step(Scheduled item)
		{
			if (item.routine.MoveNext())
			{
				item.due = now + (item.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
				scheduled.Add(item);
			}
		}

		/// <summary>
		/// Gives Awake to each script of an active object that has not had it, except while a scene
		/// is being built.
		/// </summary>
		internal static void Awaken(GameObject gameObject)
		{
			if (building || !gameObject.activeInHierarchy)
			{
				return;
			}
			foreach (MonoBehaviour script in gameObject.components.OfType<MonoBehaviour>().Where(s => !s.awoken).ToList())
			{
				script.awoken = true;
				script.Call("Awake");
			}
			foreach (Transform child in gameObject.transform.children.ToList())
			{
				Awaken(child.gameObject);
			}
		}

		internal static IEnumerable<GameObject> Active()
		{
			return objects.Where(o => o.activeInHierarchy);
		}

		static List<MonoBehaviour> Scripts()
		{
			return Active().SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.awoken).ToList();
		}

		static void Send(string message)
		{
			foreach (MonoBehaviour script in Scripts().Where(s => s.started))
			{
				if (script.gameObject.activeInHierarchy)
				{
					script.Call(message);
				}
			}
		}

		static void DestroyNow(GameObject gameObject)
		{
			if (gameObject.destroyed)
			{
				return;
			}
			foreach (Transform child in gameObject.transform.children.ToList())
			{
				DestroyNow(child.gameObject);
			}
			foreach (MonoBehaviour script in gameObject.components.OfType<MonoBehaviour>().Where(s => s.awoken))
			{
				script.Call("OnDestroy");
			}
			gameObject.destroyed = true;
			gameObject.components.ForEach(c => c.destroyed = true);
			objects.Remove(gameObject);
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;

		/// <summary>
		/// The game clock: a fixed step a frame, scaled by timeScale.
		/// </summary>
		public static float time
		{
			get { return (float)Engine.now; }
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Coroutine
	{
	}

	public static class Application
	{
		public static string loadedLevelName;

		public static void LoadLevel(string name)
		{
			Engine.pending = name;
		}

		public static float GetStreamProgressForLevel(string levelName)
		{
			return Engine.scenes.ContainsKey(levelName) ? 1 : 0;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine(url);
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Mathf
	{
		public static int Min(int a, int b)
		{
			return Math.Min(a, b);
		}
	}

	/// <summary>
	/// The phone's touch screen, set by the host frame by frame. The mouse follows the first finger.
	/// </summary>
	public static class Input
	{
		internal static Touch? touch;
		internal static KeyCode key;

		public static int touchCount
		{
			get { return touch == null ? 0 : 1; }
		}

		public static Touch GetTouch(int index)
		{
			return touch.Value;
		}

		public static Vector3 mousePosition
		{
			get { return touch == null ? Vector3.zero : (Vector3)touch.Value.position; }
		}

		public static bool GetMouseButtonDown(int button)
		{
			return touch?.phase == TouchPhase.Began;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return touch?.phase == TouchPhase.Ended;
		}

		public static bool GetKeyDown(KeyCode code)
		{
			return key == code;
		}
	}

	namespace SceneManagement
	{
		public static class SceneManager
		{
			public static void LoadScene(string sceneName)
			{
				Engine.pending = sceneName;
			}
		}
	}
}
