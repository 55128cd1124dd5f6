/*
 * Pauses and resumes play by setting Time.timeScale to 0 or 1 and swapping which of two panels is
 * visible. Escape toggles between the two states by checking the current time scale. The UI
 * buttons pass a name to OnButtonClick.
 */
using UnityEngine;

public class pausemenu : MonoBehaviour {
	public GameObject ResumeMenuParent; 
	public GameObject Pausemenu;
	
		// Use this for initialization
		void Start () {
				ResumeMenuParent.SetActive (false);
				
		}
		
		// Update is called once per frame
		void Update () {

				if (Input.GetKeyDown (KeyCode.Escape)) {
						// A time scale of 0 marks the paused state, so Escape pauses while running
						// and resumes while paused.
						if (Time.timeScale != 0) {
								Time.timeScale = 0;
								Pausemenu.SetActive (false);
								
								ResumeMenuParent.SetActive (true);
						}
						else
						{
							Time.timeScale=1;
							ResumeMenuParent.SetActive (false);
							
							Pausemenu.SetActive (true);
						}
		
				}
		}
	
	
		public void OnButtonClick (string ButtonName)
		{
				if (ButtonName == "Pause") {
			GameConfigs.mee.ShowVideoAd ();
						Time.timeScale = 0;

						Pausemenu.SetActive (false);
						
						ResumeMenuParent.SetActive (true);
		
				} else if (ButtonName == "Resume") {
						Time.timeScale = 1;
						ResumeMenuParent.SetActive (false);
						
						Pausemenu.SetActive (true);
						
				} else if (ButtonName == "Retry") {
			Application.LoadLevel(Application.loadedLevelName);
						// Time.timeScale is global and carries across scene loads, so it goes back
						// to 1 here, as it does for Home, so the reloaded scene does not stay
						// frozen.
						Time.timeScale = 1;
			ResumeMenuParent.SetActive (false);

						print ("play btn Clicked");
				} else if (ButtonName == "Home") {
						Time.timeScale = 1;
						Application.LoadLevel ("Menu");
						ResumeMenuParent.SetActive (false);
				}
		}
}
