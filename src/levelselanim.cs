using UnityEngine;

/// <summary>
/// Buttons grow from zero width and height to their scene scale with a spring ease, so the scale
/// set in the editor is the final size.
/// </summary>
public class levelselanim : MonoBehaviour
{

	//This script adds a "spring" like expending motion to buttons when level selection screen is opened

	public GameObject title;
	public GameObject home;
	public GameObject next;
	public GameObject prev;
	
	// Use this for initialization
	void Start ()
	{
		// Title and home start after 0.1 s and next and prev after 0.5 s, giving two staggered
		// waves.
		iTween.ScaleFrom (title, iTween.Hash ("x", 0, "y", 0, "delay", 0.1f, "easetype", iTween.EaseType.spring));
		iTween.ScaleFrom (next, iTween.Hash ("x", 0, "y", 0, "delay", 0.5f, "easetype", iTween.EaseType.spring));
		iTween.ScaleFrom (home, iTween.Hash ("x", 0, "y", 0, "delay", 0.1f, "easetype", iTween.EaseType.spring));
		iTween.ScaleFrom (prev, iTween.Hash ("x", 0, "y", 0, "delay", 0.5f, "easetype", iTween.EaseType.spring));
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
