/*
 * Slides the object endlessly along x between -2.12 and 2.12. Start calls RotTo, each 2.5-second
 * eased move's onComplete calls the other method, and y and z are left unchanged.
 */
using UnityEngine;

public class car1rbrotator : MonoBehaviour
{

	void Start ()
	{
		RotTo ();
	}

	void RotTo ()
	{
		iTween.MoveTo (gameObject, iTween.Hash ("x", -2.12f, "easetype", iTween.EaseType.easeInOutSine, "time", 2.5f, "onComplete", "RotFrm"));
	}

	void RotFrm ()
	{
		iTween.MoveTo (gameObject, iTween.Hash ("x", 2.12f, "easetype", iTween.EaseType.easeInOutSine, "time", 2.5f, "onComplete", "RotTo"));
	}

	// Update is called once per frame
	void Update ()
	{
		
	}
}
