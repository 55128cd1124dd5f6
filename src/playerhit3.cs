using UnityEngine;

public class playerhit3 : MonoBehaviour {
	
	public ParticleSystem effect2;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Same as playerhit, but plays the effect object named "Effect2", looked up by name on every
	/// hit.
	/// </summary>
	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "Player") {
			Debug.Log("player enter heare");
			effect2 = GameObject.Find("Effect2").GetComponent<ParticleSystem>();
			effect2.Play();
			LevelTargetmanager.TargetsFinished=LevelTargetmanager.TargetsFinished+1;
		}
	}
}
