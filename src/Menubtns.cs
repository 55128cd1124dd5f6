/*
 * Handles menu button presses. The scene buttons request an ad with a placement name, store the
 * wanted scene in Loading.levelName and open the Loading scene, which switches to that scene once
 * it is available. The other buttons open more games or start in-app purchase requests.
 */
using UnityEngine;

public class Menubtns : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Play(){
		GameConfigs.mee.ShowAd ("menu");

		Loading.levelName="LevelSelection";
		Application.LoadLevel ("Loading");
	}
	public void Store(){
		GameConfigs.mee.ShowAd ("menu");

		Loading.levelName = "Store";
		Application.LoadLevel ("Loading");
	}

	public void Home()
	{
		GameConfigs.mee.ShowAd ("menu");

		Loading.levelName = "Menu";
		Application.LoadLevel ("Loading");
	}

	public void Next()
	{
		GameConfigs.mee.ShowAd ("levelcomplete");

		Loading.levelName = "LevelSelection";
		Application.LoadLevel ("Loading");
	}

	public void Retry()
	{
		GameConfigs.mee.ShowAd ("levelcomplete");

		Loading.levelName = "MainLevel";
		Application.LoadLevel ("Loading");
	}

	public void More()
	{
		GameConfigs.mee.ShowMoreGames ();
		Debug.Log ("more...");
	}

	public void Noads()
	{

		// Only starts the purchase; nothing in this class reacts to its result.
		Prime31.GoogleIAB.purchaseProduct("com.hit.knock.ball.noads");
		Debug.Log ("noads...");
	}

	public void Restore()
	{
		// Queries the inventory for both product ids that Noads and Levels buy.
		Prime31.GoogleIAB.queryInventory(new string[] { "com.hit.knock.ball.noads", "com.hit.knock.ball.unlocklevels" });
		Debug.Log ("restore...");
	}

	public void Levels()
	{
				Prime31.GoogleIAB.purchaseProduct("com.hit.knock.ball.unlocklevels");

				Debug.Log ("levels...");

	}
}
