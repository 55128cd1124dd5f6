using UnityEngine;

public class can3movement : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		RotTo();
	}

	void RotTo (){
		// Same endless loop, between x 2.12 and 10.12, 3.5 s each way.
		iTween.MoveTo(gameObject, iTween.Hash("x",2.12f, "easetype", iTween.EaseType.easeInOutSine, "time",3.5f, "onComplete","RotFrm"));
	}
	void RotFrm (){
		iTween.MoveTo(gameObject, iTween.Hash("x",10.12f, "easetype", iTween.EaseType.easeInOutSine, "time",3.5f, "onComplete","RotTo"));
	}
	// Update is called once per frame
	void Update () {

}
}
