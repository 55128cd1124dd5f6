/*
 * Tracks how many targets the player has hit in the current level and ends the level once that
 * count reaches the level's goal. Start picks the goal from the saved CurrentLevel and clears the
 * static TargetsFinished, which the playerhit scripts raise on each hit. Update compares the two
 * every frame, and FinishLevel saves unlock progress before loading the Win scene.
 */
using UnityEngine;

public class LevelTargetmanager : MonoBehaviour {

	public static LevelTargetmanager instance;

	public int LevelTarget;

	public static int TargetsFinished;

	public UnityEngine.UI.Text  CounterText;
	// Use this for initialization
	void Start () {
				instance = this;
		// The counter is static, so it keeps its value from the previous scene; without this reset
		// a replayed level would start with the old hits already counted.
		TargetsFinished = 0;
		int CurLevel = PlayerPrefs.GetInt ("CurrentLevel");
		Debug.Log ("current level... %d" + CurLevel);
		// Goals exist only for levels 1 to 30; any other saved value leaves LevelTarget at
		// whatever the scene assigned.
		if (CurLevel == 1) {
			LevelTarget = 3;
				}
		else if (CurLevel == 2) {
			LevelTarget = 6;
				}
		else if (CurLevel == 3) {
			LevelTarget = 6;
				}
		else if (CurLevel == 4) {
			LevelTarget = 9;
				}
		else if (CurLevel == 5) {
			LevelTarget = 4;
				}
		else if (CurLevel == 6) {
			LevelTarget = 8;
				}
		else if (CurLevel == 7) {
			LevelTarget = 5;
				}
		else if (CurLevel == 8) {
			LevelTarget = 8;
				}
		else if (CurLevel == 9) {
			LevelTarget = 9;
				}
		else if (CurLevel == 10) {
			LevelTarget = 9;
				}
		else if (CurLevel == 11) {
			LevelTarget = 6;
				}
		else if (CurLevel == 12) {
			LevelTarget = 6;
				}
		else if (CurLevel == 13) {
			LevelTarget = 12;
				}
		else if (CurLevel == 14) {
			LevelTarget = 10;
				}
		else if (CurLevel == 15) {
			LevelTarget = 12;
				}
		else if (CurLevel == 16) {
			LevelTarget = 12;
				}
		else if (CurLevel == 17) {
			LevelTarget = 9;
				}
		else if (CurLevel == 18) {
			LevelTarget = 18;
				}
		else if (CurLevel == 19) {
			LevelTarget = 9;
				}
		else if (CurLevel == 20) {
			LevelTarget = 13;
				}
		else if (CurLevel == 21) {
			LevelTarget = 12;
				}
		else if (CurLevel == 22) {
			LevelTarget = 16;
				}
		else if (CurLevel == 23) {
			LevelTarget = 10;
				}
		else if (CurLevel == 24) {
			LevelTarget = 18;
				}
		else if (CurLevel == 25) {
			LevelTarget = 5;
				}
		else if (CurLevel == 26) {
			LevelTarget = 4;
				}
		else if (CurLevel == 27) {
			LevelTarget = 6;
				}
		else if (CurLevel == 28) {
			LevelTarget = 9;
				}
		else if (CurLevel == 29) {
			LevelTarget = 10;
				}
		else if (CurLevel == 30) {
			LevelTarget = 9;
				}

	}
	
	// Update is called once per frame
	void Update () {
	
		// With level 2's goal of 6, the sixth hit makes 6 >= 6 true, and FinishLevel runs half a
		// second later.
		if (TargetsFinished >= LevelTarget) {
			Debug.Log ("win...");
			Invoke ("FinishLevel", 0.5f);
			Debug.Log ("Level Complete");
		}
	}

	void FinishLevel()
	{
		int currentLevel=PlayerPrefs.GetInt ("CurrentLevel");
		
		int unlockedLevels = PlayerPrefs.GetInt("TotalLevelsUnlocked");

		Debug.Log("-------current level="+currentLevel);
		Debug.Log("-------Unlocked Levels="+unlockedLevels);
		
		// Progress only grows: finishing level 5 with 5 unlocked stores 6, while replaying level 3
		// with 6 unlocked keeps 6.
		if (currentLevel >=  unlockedLevels) {
						PlayerPrefs.SetInt ("TotalLevelsUnlocked", currentLevel + 1);
				}
		Debug.Log("-------Unlocked Levels="+ PlayerPrefs.GetInt("TotalLevelsUnlocked"));
		Application.LoadLevel ("Win");
	}
		
	
	void OnGUI(){
		// Shows progress as hits over goal, such as 2/6.
		CounterText.text = TargetsFinished + "/" + LevelTarget;
	}
}
