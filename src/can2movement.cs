using UnityEngine;

public class can2movement : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		RotTo();
	}

	void RotTo (){
		// Each tween's onComplete starts the other, looping forever between x 2.12 and -6.00.
		iTween.MoveTo(gameObject, iTween.Hash("x",2.12f, "easetype", iTween.EaseType.easeInOutSine, "time",3.5f, "onComplete","RotFrm"));
	}
	void RotFrm (){
		iTween.MoveTo(gameObject, iTween.Hash("x",-6.00f,  "easetype", iTween.EaseType.easeInOutSine, "time",3.5f, "onComplete","RotTo"));
	}
	// Update is called once per frame
	void Update () {

}
}
