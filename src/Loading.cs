using UnityEngine;
using System.Collections;

/// <summary>
/// Go-between scene. Callers set the static levelName and then load this scene, which opens
/// levelName once it is fully streamed.
/// </summary>
public class Loading : MonoBehaviour {
	/// <summary>
	/// Static, so the value set before a scene load is still there when this scene starts.
	/// </summary>
	public static string levelName="Loading";

	public static int getLevelName;

	float  angle =10f;

	Vector2 deltaPivot = Vector2.zero;

	Vector3 _homePos = new Vector3 (0, 0.9f, 6f);
	Vector3 _backPos = new Vector3 (0, 0, 5f);
	Vector3 _moreGamesPos = new Vector3 (0.865f, 0.91f, 10f);
	Vector3 _continuePos = new Vector3 (0.82f, 0f, 5f);
	Vector3 _wheelPos = new Vector3 (0.4f, 1.2f,6f);

	private Rect wheelPosition;
	private Vector2 wheelCenter;
	private GUITexture menuScreenButtonStrip;

	private GUITexture downStrip;
	private float min;
	private bool loadStarted;
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
				angle = angle + 100*Time.deltaTime;

		float progress = Application.GetStreamProgressForLevel(levelName);

		if (min <=progress) {
			min=min+1;
		}

		// A progress of 1 means the target scene is fully available. The scene switch comes 2.2
		// seconds later, from the one wait started then.
		if (progress==1 && !loadStarted) {
			loadStarted = true;
			StartCoroutine (wait ());
		}

				if (Input.GetMouseButtonDown (0)) {
						MovingControls (Input.mousePosition);
				}

				
	}

	void MovingControls (Vector2 position)
	{
			

	}

	void OnGUI	()
	{
		
		GUI.matrix = GUI.matrix;
		
	}

		IEnumerator wait()
		{
				yield return new WaitForSeconds(2.2f);
				Application.LoadLevel(levelName);
		}
}
