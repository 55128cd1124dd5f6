/*
 * Shows which levels the player can open on the level selection screen and scrolls the list to the
 * page holding the newest one. Start reads TotalLevelsUnlocked, sets it to 1 on first run and caps
 * it at 30. It then deactivates lock objects 2 up to that number, so level N's lock is hidden once
 * N levels are unlocked. NextLevel moves the Levels object to the matching page, and an ad is
 * requested last.
 */
using UnityEngine;

public class levellocksnew : MonoBehaviour {
	/// <summary>
	/// LockN is hidden when at least N levels are unlocked. There is no lock for level 1. Every
	/// lock that the reached case touches must be assigned in the scene.
	/// </summary>
	public GameObject Lock2;
	public GameObject Lock3;
	public GameObject Lock4;
	public GameObject Lock5;
	public GameObject Lock6;
	public GameObject Lock7;
	public GameObject Lock8;
	public GameObject Lock9;
	public GameObject Lock10;
	public GameObject Lock11;
	public GameObject Lock12;
	public GameObject Lock13;
	public GameObject Lock14;
	public GameObject Lock15;
	public GameObject Lock16;
	public GameObject Lock17;
	public GameObject Lock18;
	public GameObject Lock19;
	public GameObject Lock20;
	public GameObject Lock21;
	public GameObject Lock22;
	public GameObject Lock23;
	public GameObject Lock24;
	public GameObject Lock25;
	public GameObject Lock26;
	public GameObject Lock27;
	public GameObject Lock28;
	public GameObject Lock29;
	public GameObject Lock30;
	
	void Start(){
		// Without this default a first run would read 0, match no case and leave all 29 locks
		// shown.
		if (!PlayerPrefs.HasKey ("TotalLevelsUnlocked")) {
			PlayerPrefs.SetInt ("TotalLevelsUnlocked", 1);
		}
		// LevelTargetmanager stores the finished level plus one, so finishing level 30 saves 31;
		// the cap maps that to case 30. Values below 1 match no case and hide nothing.
		switch(Mathf.Min(PlayerPrefs.GetInt("TotalLevelsUnlocked"), 30)){
		// Only level 1 is open, so no lock is hidden.
		case 1:{
				Debug.Log("1 Level Unlocked");	
			}break;
		// Two levels are open, so Lock2 alone is hidden.
		case 2:{
				Lock2.SetActive(false);
				
			}break;
		// Each case repeats the one before and adds the next lock, so case N hides Lock2 through
		// LockN. Here that is Lock2 and Lock3.
		case 3:{
				Lock2.SetActive(false);
				Lock3.SetActive(false);
			}break;
		// Levels 1 to 4 are playable; Lock5 onward stay visible.
		case 4:{
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
			}break;
		// Five unlocked, with four locks hidden and 25 still shown.
		case 5:{
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
			}break;
		// Six unlocked; Lock7 is the first lock left visible.
		case 6:{
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
			}break;
		// Seven unlocked, with six locks hidden.
		case 7:{
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
			}break;
		// Eight unlocked; Lock9 to Lock30 stay visible.
		case 8:{
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
			}break;
		// Nine unlocked, the highest value NextLevel leaves on the first page.
		case 9:{
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
			}break;
		// Ten unlocked; from this case on NextLevel scrolls to the second page, at x = -1900.
		case 10:{
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
			}break;
		// Eleven unlocked, with ten locks hidden and 19 still shown.
		case 11:{
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
			}break;
		// Twelve unlocked; Lock13 is the first lock still shown.
		case 12:{
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
			}break;
		// Thirteen unlocked, with 17 locks left visible from Lock14 to Lock30.
		case 13:{
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
			}break;
		// Fourteen unlocked; the list still scrolls to the second page.
		case 14:{
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
			}break;
		// Fifteen unlocked, with fourteen locks hidden.
		case 15:{
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
			}break;
		// Sixteen unlocked; Lock17 onward stay visible.
		case 16:{
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				Lock16.SetActive(false);
			}break;
		// Seventeen unlocked, with 13 locks still shown.
		case 17:{
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				Lock16.SetActive(false);
				Lock17.SetActive(false);
			}break;
		// Eighteen unlocked, the last value that lands on the second page.
		case 18:{
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				Lock16.SetActive(false);
				Lock17.SetActive(false);
				Lock18.SetActive(false);
			}break;
		// Nineteen unlocked; NextLevel now moves to the third page, at x = -3800.
		case 19:{
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				Lock16.SetActive(false);
				Lock17.SetActive(false);
				Lock18.SetActive(false);
				Lock19.SetActive(false);
			}break;
		// Twenty unlocked, with nineteen locks hidden and ten shown.
		case 20:{
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				Lock16.SetActive(false);
				Lock17.SetActive(false);
				Lock18.SetActive(false);
				Lock19.SetActive(false);
				Lock20.SetActive(false);
			}break;
		// Twenty-one unlocked; Lock22 is the first lock still visible.
		case 21:{
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				Lock16.SetActive(false);
				Lock17.SetActive(false);
				Lock18.SetActive(false);
				Lock19.SetActive(false);
				Lock20.SetActive(false);
				Lock21.SetActive(false);
			}break;
		// Twenty-two unlocked, with eight locks left from Lock23 to Lock30.
		case 22:{
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				Lock16.SetActive(false);
				Lock17.SetActive(false);
				Lock18.SetActive(false);
				Lock19.SetActive(false);
				Lock20.SetActive(false);
				Lock21.SetActive(false);
				Lock22.SetActive(false);
			}break;
		// Twenty-three unlocked; the list stays on the third page.
		case 23:{
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				Lock16.SetActive(false);
				Lock17.SetActive(false);
				Lock18.SetActive(false);
				Lock19.SetActive(false);
				Lock20.SetActive(false);
				Lock21.SetActive(false);
				Lock22.SetActive(false);
				Lock23.SetActive(false);
			}break;
		// Twenty-four unlocked, with six locks still shown.
		case 24:{
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				Lock16.SetActive(false);
				Lock17.SetActive(false);
				Lock18.SetActive(false);
				Lock19.SetActive(false);
				Lock20.SetActive(false);
				Lock21.SetActive(false);
				Lock22.SetActive(false);
				Lock23.SetActive(false);
				Lock24.SetActive(false);
			}break;
		// Twenty-five unlocked; Lock26 to Lock30 stay visible.
		case 25:{
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				Lock16.SetActive(false);
				Lock17.SetActive(false);
				Lock18.SetActive(false);
				Lock19.SetActive(false);
				Lock20.SetActive(false);
				Lock21.SetActive(false);
				Lock22.SetActive(false);
				Lock23.SetActive(false);
				Lock24.SetActive(false);
				Lock25.SetActive(false);
			}break;
		// Twenty-six unlocked, with four locks left.
		case 26:{
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				Lock16.SetActive(false);
				Lock17.SetActive(false);
				Lock18.SetActive(false);
				Lock19.SetActive(false);
				Lock20.SetActive(false);
				Lock21.SetActive(false);
				Lock22.SetActive(false);
				Lock23.SetActive(false);
				Lock24.SetActive(false);
				Lock25.SetActive(false);
				Lock26.SetActive(false);
			}break;
		// Twenty-seven unlocked, the last value on the third page.
		case 27:{
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				Lock16.SetActive(false);
				Lock17.SetActive(false);
				Lock18.SetActive(false);
				Lock19.SetActive(false);
				Lock20.SetActive(false);
				Lock21.SetActive(false);
				Lock22.SetActive(false);
				Lock23.SetActive(false);
				Lock24.SetActive(false);
				Lock25.SetActive(false);
				Lock26.SetActive(false);
				Lock27.SetActive(false);
			}break;
		// Twenty-eight unlocked; NextLevel moves to the fourth page, at x = -5700.
		case 28:{
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				Lock16.SetActive(false);
				Lock17.SetActive(false);
				Lock18.SetActive(false);
				Lock19.SetActive(false);
				Lock20.SetActive(false);
				Lock21.SetActive(false);
				Lock22.SetActive(false);
				Lock23.SetActive(false);
				Lock24.SetActive(false);
				Lock25.SetActive(false);
				Lock26.SetActive(false);
				Lock27.SetActive(false);
				Lock28.SetActive(false);
			}break;
		// Twenty-nine unlocked, so Lock30 is the only lock still shown.
		case 29:{
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				Lock16.SetActive(false);
				Lock17.SetActive(false);
				Lock18.SetActive(false);
				Lock19.SetActive(false);
				Lock20.SetActive(false);
				Lock21.SetActive(false);
				Lock22.SetActive(false);
				Lock23.SetActive(false);
				Lock24.SetActive(false);
				Lock25.SetActive(false);
				Lock26.SetActive(false);
				Lock27.SetActive(false);
				Lock28.SetActive(false);
				Lock29.SetActive(false);
			}break;
		// Every lock is hidden. Any stored value of 30 or more reaches this case through the cap.
		case 30:{
				Lock2.SetActive(false);
				Lock3.SetActive(false);
				Lock4.SetActive(false);
				Lock5.SetActive(false);
				Lock6.SetActive(false);
				Lock7.SetActive(false);
				Lock8.SetActive(false);
				Lock9.SetActive(false);
				Lock10.SetActive(false);
				Lock11.SetActive(false);
				Lock12.SetActive(false);
				Lock13.SetActive(false);
				Lock14.SetActive(false);
				Lock15.SetActive(false);
				Lock16.SetActive(false);
				Lock17.SetActive(false);
				Lock18.SetActive(false);
				Lock19.SetActive(false);
				Lock20.SetActive(false);
				Lock21.SetActive(false);
				Lock22.SetActive(false);
				Lock23.SetActive(false);
				Lock24.SetActive(false);
				Lock25.SetActive(false);
				Lock26.SetActive(false);
				Lock27.SetActive(false);
				Lock28.SetActive(false);
				Lock29.SetActive(false);
				Lock30.SetActive(false);
			}break;
			
			
		}
		// Runs after the locks are set, each time this component starts.
		NextLevel ();
		GameConfigs.mee.ShowAd ("levelcomplete");
	}
	/// <summary>
	/// Pages hold nine levels and sit 1900 units apart, so the target x is -1900 times (level - 1)
	/// / 9 in whole steps. For level 20 that is 19 / 9 = 2, giving x = -3800.
	/// </summary>
	void NextLevel(){
		// Capped at 30 like the locks, so values above 30 scroll to the last page. Levels 1 to 9
		// match no branch and leave the list where the scene placed it.
		int nextLevel = Mathf.Min(PlayerPrefs.GetInt("TotalLevelsUnlocked"), 30);
		// Find needs an active object named Levels in the scene; MoveTo then animates its local x
		// over 0.5 seconds at constant speed.
		GameObject ScrollParent = GameObject.Find("Levels");
		if((nextLevel == 10) || (nextLevel == 11) || (nextLevel == 12) || (nextLevel==13) || (nextLevel==14) || (nextLevel==15) || (nextLevel==16) || (nextLevel==17) || (nextLevel==18)){
			iTween.MoveTo(ScrollParent,iTween.Hash("x",-1900,"islocal",true,"time",.5f,"easeType",iTween.EaseType.linear));
		}
		else if((nextLevel == 19) || (nextLevel == 20) || (nextLevel == 21) || (nextLevel==22) || (nextLevel==23) || (nextLevel==24) || (nextLevel==25) || (nextLevel==26) || (nextLevel==27)){
			iTween.MoveTo(ScrollParent,iTween.Hash("x",-3800f,"islocal",true,"time",.5f,"easeType",iTween.EaseType.linear));
		}
		else if((nextLevel == 28) || (nextLevel == 29) || (nextLevel == 30)){
			// Levels 28 to 30 make up the last, shorter page.
			iTween.MoveTo(ScrollParent,iTween.Hash("x",-5700,"islocal",true,"time",.5f,"easeType",iTween.EaseType.linear));
		}
	}
}
