/*
 * At start, scales four assigned objects up from zero in x and y with a spring ease, in the order
 * title, retry, home, more, with delays of 0.1, 0.5, 1 and 1.5 seconds.
 */
using UnityEngine;

public class failanim : MonoBehaviour {

	public GameObject title;
	public GameObject home;
	public GameObject retry;
	public GameObject more;

	// Use this for initialization
	void Start () {
		
		iTween.ScaleFrom(title, iTween.Hash("x",0, "y",0, "delay",0.1f,  "easetype", iTween.EaseType.spring));
		iTween.ScaleFrom(retry, iTween.Hash("x",0, "y",0, "delay",0.5f,  "easetype", iTween.EaseType.spring));
		iTween.ScaleFrom(home, iTween.Hash("x",0, "y",0, "delay",1f,  "easetype", iTween.EaseType.spring));
		iTween.ScaleFrom(more, iTween.Hash("x",0, "y",0, "delay",1.5f,  "easetype", iTween.EaseType.spring));
	}
}
