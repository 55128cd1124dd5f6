using UnityEngine;

public class playerhit : MonoBehaviour {

	public ParticleSystem effect;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Every collision with a Player-tagged object counts, so repeated bounces on one target add
	/// more hits.
	/// </summary>
	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "Player") {
			Debug.Log("player enter heare");
			effect = GameObject.Find("Effect").GetComponent<ParticleSystem>();
			effect.Play();
			LevelTargetmanager.TargetsFinished=LevelTargetmanager.TargetsFinished+1;
		}
	}
}
