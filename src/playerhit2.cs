using UnityEngine;

public class playerhit2 : MonoBehaviour {
	
	public ParticleSystem effect1;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Same as playerhit, but plays the effect object named "Effect1", looked up by name on every
	/// hit.
	/// </summary>
	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "Player") {
			Debug.Log("player enter heare");
			effect1 = GameObject.Find("Effect1").GetComponent<ParticleSystem>();
			effect1.Play();
			LevelTargetmanager.TargetsFinished=LevelTargetmanager.TargetsFinished+1;
		}
	}
}
