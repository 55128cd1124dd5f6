using UnityEngine;

public class menuanim : MonoBehaviour
{

	//This script adds a "spring" like expending motion to buttons when loading the menu

	public GameObject play;
	public GameObject music;
	public GameObject store;
	
	// Use this for initialization
	void Start ()
	{
		// Delays of 0.05, 0.25 and 0.4 s make play, music and store pop in one after another.
		iTween.ScaleFrom (play, iTween.Hash ("x", 0, "y", 0, "delay", 0.05f, "easetype", iTween.EaseType.spring));
		iTween.ScaleFrom (music, iTween.Hash ("x", 0, "y", 0, "delay", 0.25f, "easetype", iTween.EaseType.spring));
		iTween.ScaleFrom (store, iTween.Hash ("x", 0, "y", 0, "delay", 0.4f, "easetype", iTween.EaseType.spring));
	}
}
