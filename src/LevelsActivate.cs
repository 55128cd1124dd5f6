/*
 * Reads the saved integer "CurrentLevel" from PlayerPrefs once, on Start, and switches on the one
 * level object whose number matches it. For levels 3, 4 and 7 it also switches on a help object.
 * The public Help methods hide those help objects again later. Nothing here deactivates a level
 * object.
 */
using UnityEngine;

public class LevelsActivate : MonoBehaviour
{

	//This script activates levels based on what level the user has completed so far

	public GameObject Level1;
	public GameObject Level2;
	public GameObject Level3;
	public GameObject Level4;
	public GameObject Level5;
	public GameObject Level6;
	public GameObject Level7;
	public GameObject Level8;
	public GameObject Level9;
	public GameObject Level10;
	public GameObject Level11;
	public GameObject Level12;
	public GameObject Level13;
	public GameObject Level14;
	public GameObject Level15;
	public GameObject Level16;
	public GameObject Level17;
	public GameObject Level18;
	public GameObject Level19;
	public GameObject Level20;
	public GameObject Level21;
	public GameObject Level22;
	public GameObject Level23;
	public GameObject Level24;
	public GameObject Level25;
	public GameObject Level26;
	public GameObject Level27;
	public GameObject Level28;
	public GameObject Level29;
	public GameObject Level30;
	/// <summary>
	/// Help objects paired with levels 3, 4 and 7. They are shown together with their level in
	/// Start and hidden by Help3, Help4 and Help7.
	/// </summary>
	public GameObject help3;
	public GameObject help4;
	public GameObject help7;
	
	void Start ()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so a player with no saved level gets
		// nothing activated. The same happens for any value below 1 or above 30. Example: a saved
		// 7 activates help7 and Level7. Every level field reached by a saved value must be
		// assigned, or SetActive throws.
		if (PlayerPrefs.GetInt ("CurrentLevel") == 1) {
			Level1.SetActive (true);
		} else if (PlayerPrefs.GetInt ("CurrentLevel") == 2) {
			Level2.SetActive (true);
		} else if (PlayerPrefs.GetInt ("CurrentLevel") == 3) {
			help3.SetActive (true);
			Level3.SetActive (true);
		} else if (PlayerPrefs.GetInt ("CurrentLevel") == 4) {
			help4.SetActive (true);
			Level4.SetActive (true);
		} else if (PlayerPrefs.GetInt ("CurrentLevel") == 5) {
			Level5.SetActive (true);
		} else if (PlayerPrefs.GetInt ("CurrentLevel") == 6) {
			Level6.SetActive (true);
		} else if (PlayerPrefs.GetInt ("CurrentLevel") == 7) {
			help7.SetActive (true);
			Level7.SetActive (true);
		} else if (PlayerPrefs.GetInt ("CurrentLevel") == 8) {
			Level8.SetActive (true);
		} else if (PlayerPrefs.GetInt ("CurrentLevel") == 9) {
			Level9.SetActive (true);
		} else if (PlayerPrefs.GetInt ("CurrentLevel") == 10) {
			Level10.SetActive (true);
		} else if (PlayerPrefs.GetInt ("CurrentLevel") == 11) {
			Level11.SetActive (true);
		} else if (PlayerPrefs.GetInt ("CurrentLevel") == 12) {
			Level12.SetActive (true);
		} else if (PlayerPrefs.GetInt ("CurrentLevel") == 13) {
			Level13.SetActive (true);
		} else if (PlayerPrefs.GetInt ("CurrentLevel") == 14) {
			Level14.SetActive (true);
		} else if (PlayerPrefs.GetInt ("CurrentLevel") == 15) {
			Level15.SetActive (true);
		} else if (PlayerPrefs.GetInt ("CurrentLevel") == 16) {
			Level16.SetActive (true);
		} else if (PlayerPrefs.GetInt ("CurrentLevel") == 17) {
			Level17.SetActive (true);
		} else if (PlayerPrefs.GetInt ("CurrentLevel") == 18) {
			Level18.SetActive (true);
		} else if (PlayerPrefs.GetInt ("CurrentLevel") == 19) {
			Level19.SetActive (true);
		} else if (PlayerPrefs.GetInt ("CurrentLevel") == 20) {
			Level20.SetActive (true);
		} else if (PlayerPrefs.GetInt ("CurrentLevel") == 21) {
			Level21.SetActive (true);
		} else if (PlayerPrefs.GetInt ("CurrentLevel") == 22) {
			Level22.SetActive (true);
		} else if (PlayerPrefs.GetInt ("CurrentLevel") == 23) {
			Level23.SetActive (true);
		} else if (PlayerPrefs.GetInt ("CurrentLevel") == 24) {
			Level24.SetActive (true);
		} else if (PlayerPrefs.GetInt ("CurrentLevel") == 25) {
			Level25.SetActive (true);
		}
		// Levels 26 to 30 use separate ifs instead of else-if. The saved value is a single
		// integer, so at most one of these branches can match.
		if (PlayerPrefs.GetInt ("CurrentLevel") == 26) {
			Level26.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("CurrentLevel") == 27) {
			Level27.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("CurrentLevel") == 28) {
			Level28.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("CurrentLevel") == 29) {
			Level29.SetActive (true);
		}
		if (PlayerPrefs.GetInt ("CurrentLevel") == 30) {
			Level30.SetActive (true);
		}
	}

	void Update ()
	{
		
	}

	/// <summary>
	/// Only hides the help object. Level3 stays active.
	/// </summary>
	public void Help3 ()
	{
		help3.SetActive (false);
	}

	public void Help4 ()
	{
		help4.SetActive (false);
	}

	public void Help7 ()
	{
		help7.SetActive (false);
	}
}
