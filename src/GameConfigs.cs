/*
 * Persistent object that initializes Audience Network and IronSource in Awake, then in Start
 * requests the first ads after 0.2 seconds and loads the Menu scene after 1 second. ShowAd chooses
 * among an Audience Network interstitial, an IronSource interstitial and a Unity Monetization
 * video in an order set by the placement name, and schedules reloads 0.3 seconds later for the
 * providers it used or passed over. RequestAd, ShowAd and ShowVideoAd do nothing when NoAdsBuy
 * equals 1, the value the in-app purchase code stores. LoadFBInterstitial and ShowFBInterstitial
 * share interstitialAd and isLoaded: loading sets the flag and showing clears it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Monetization;
using AudienceNetwork;
using AudienceNetwork.Utility;
using UnityEngine.SceneManagement;

public class GameConfigs: MonoBehaviour
{
    /// <summary>
    /// Most recent Audience Network interstitial, replaced on every LoadFBInterstitial call and
    /// null until the first one.
    /// </summary>
    private AudienceNetwork.InterstitialAd interstitialAd;
    /// <summary>
    /// Set by the load callback and cleared by ShowFBInterstitial, so a loaded ad is shown at most
    /// once.
    /// </summary>
    private bool isLoaded;
    /// <summary>
    /// Reset on each load and set on close; the activity-destroyed callback reads it to tell a
    /// normal close from an activity that ended without one.
    /// </summary>
    private bool didClose;
    
    /// <summary>
    /// Static handle to the instance whose Awake ran last.
    /// </summary>
    public static GameConfigs mee;
	/// <summary>
	/// Unity Monetization placement checked by IsReady and shown by ShowAdWhenReady; can be changed
	/// in the Inspector.
	/// </summary>
	public string placementId = "video";
     
    void Awake()
    {
        mee = this;
        // Keeps this object alive through the scene change in LoadMenu, so pending Invoke calls,
        // coroutines and ad callbacks survive it.
        DontDestroyOnLoad(gameObject);
        // Initializes Audience Network only when it is not already initialized.
        if (!AudienceNetwork.Utility.AdUtility.IsInitialized())
        {
            AudienceNetwork.Utility.AdUtility.Initialize();
        }
        // IronSource is initialized for the interstitial ad unit only.
        IronSource.Agent.init("YOUR_IRONSOURCE_APP_KEY", IronSourceAdUnits.INTERSTITIAL);
    }

    // Start is called before the first frame update
    void Start()
    {
        // Ads are requested at 0.2 seconds, before the Menu scene loads at 1 second.
        Invoke("RequestAd",0.2f);
        Invoke("LoadMenu",1f);
        // Sets isFirstTime to 1 only when the key is absent, so an existing value is never
        // overwritten.
        if(!PlayerPrefs.HasKey("isFirstTime"))
        {
            PlayerPrefs.SetInt("isFirstTime", 1);
        }
        IronSource.Agent.validateIntegration();
    }

    public void ShowMoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
    }

    void LoadMenu()
    {
        Application.LoadLevel("Menu");
    }
    


    public void RequestAd()
    {
        // GetInt returns 0 for a missing key, so ads load until the purchase stores 1.
        if (PlayerPrefs.GetInt("NoAdsBuy") != 1)
        {
            RequestIronSourceAd();
            LoadFBInterstitial(); 
        }
    }

    /// <summary>
    /// Example: for "levelfail" with no valid Audience Network ad and no ready IronSource
    /// interstitial, control reaches ShowVideoAd and then reloads both interstitials after 0.3
    /// seconds. Placement names not matched by a case follow the default order.
    /// </summary>
    public void ShowAd(string placement)
    {
        if (PlayerPrefs.GetInt("NoAdsBuy") != 1)
        {
            switch (placement)
            {
                // Order for menu: Audience Network, then IronSource if ready, otherwise Unity
                // video.
                case "menu":
                    {
                        if (interstitialAd.IsValid() == true)
                        {
                            ShowFBInterstitial();
                            // The 0.3 second delay queues a new Audience Network ad after this one
                            // is shown.
                            Invoke("LoadFBInterstitial", 0.3f);
                        }
                        else
                        {
                            if (IronSource.Agent.isInterstitialReady())
                            {
                                ShowIronSourceAd();
                                Invoke("LoadFBInterstitial",0.3f);
                                Invoke("RequestIronSourceAd",0.3f);
                            }
                            else
                            {
                                ShowVideoAd();
                                Invoke("LoadFBInterstitial",0.3f);
                                Invoke("RequestIronSourceAd",0.3f);
                            }
                        }
                        break;
                    }
                // Order for levelselection: IronSource, then Unity video if ready, otherwise
                // Audience Network, which shows only if isLoaded is set.
                case "levelselection":
                    {
                        if (IronSource.Agent.isInterstitialReady())
                        {
                            ShowIronSourceAd();
                            Invoke("RequestIronSourceAd",0.3f);    
                        }
                        else
                        {
                            if (Monetization.IsReady(placementId))
                            {
                                ShowVideoAd();
                                Invoke("RequestIronSourceAd",0.3f);
                                }
                            else
                            { 
                                    ShowFBInterstitial();
                                    Invoke("LoadFBInterstitial", 0.3f);
                                    Invoke("RequestIronSourceAd", 0.3f);
                                }
                            }
                            break;
                    }

                // Order for busselection: Unity video first; the last branch shows IronSource
                // without checking isInterstitialReady.
                case "busselection":
                    {
                        if (Monetization.IsReady(placementId))
                        {
                            ShowVideoAd();
                        }
                        else
                        {
                            if (interstitialAd.IsValid()== true)
                            {
                                ShowFBInterstitial();
                                Invoke("LoadFBInterstitial", 0.3f);
                            }
                            else
                            {
                                ShowIronSourceAd();
                                Invoke("RequestIronSourceAd",0.3f);
                                Invoke("LoadFBInterstitial",0.3f);
                            }
                        }
                        break;
                    }
                // Same order as menu: Audience Network, IronSource, then Unity video.
                case "levelfail":
                    {
                        if (interstitialAd.IsValid() ==true)
                        {
                                ShowFBInterstitial();
                                Invoke("LoadFBInterstitial", 0.3f);
                        }
                        else
                        {
                            if (IronSource.Agent.isInterstitialReady())
                            {
                                ShowIronSourceAd();
                                Invoke("RequestIronSourceAd", 0.3f);
                                Invoke("LoadFBInterstitial", 0.3f);
                            }
                            else
                            {
                                ShowVideoAd();
                                Invoke("RequestIronSourceAd", 0.3f);
                                Invoke("LoadFBInterstitial", 0.3f);
                            }
                            }
                            break;
                    }
                // Same order as menu and levelfail.
                case "levelcomplete":
                    {
                        if (interstitialAd.IsValid() == true)
                        {
                                ShowFBInterstitial();
                                Invoke("LoadFBInterstitial", 0.3f);
                        }
                        else
                        {
                            if (IronSource.Agent.isInterstitialReady())
                            {
                                ShowIronSourceAd();
                                Invoke("RequestIronSourceAd", 0.3f);
                                Invoke("LoadFBInterstitial", 0.3f);
                            }
                            else
                            {
                                ShowVideoAd();
                                Invoke("RequestIronSourceAd", 0.3f);
                                Invoke("LoadFBInterstitial", 0.3f);
                            }
                        }
                        break;
                    }
                // Same order as levelselection: IronSource, Unity video, then Audience Network.
                case "pause":
                    {
                        if (IronSource.Agent.isInterstitialReady())
                        {
                            ShowIronSourceAd();
                            Invoke("RequestIronSourceAd", 0.3f);
                        }
                        else
                        {
                            if (Monetization.IsReady(placementId))
                            {
                                ShowVideoAd();
                                Invoke("RequestIronSourceAd", 0.3f);
                            }
                            else
                            {
                                ShowFBInterstitial();
                                Invoke("LoadFBInterstitial", 0.3f);
                                Invoke("RequestIronSourceAd", 0.3f);
                                }
                            }
                            break;
                    }
                    // Any other placement name falls back to the menu order.
                    default:
                    {
                        if (interstitialAd.IsValid() == true)
                        {
                            ShowFBInterstitial();
                            Invoke("LoadFBInterstitial", 0.3f);
                        }
                        else
                        {
                            if (IronSource.Agent.isInterstitialReady())
                            {
                                ShowIronSourceAd();
                                Invoke("RequestIronSourceAd", 0.3f);
                                Invoke("LoadFBInterstitial", 0.3f);
                            }
                            else
                            {
                                ShowVideoAd();
                                Invoke("RequestIronSourceAd", 0.3f);
                                Invoke("LoadFBInterstitial", 0.3f);
                            }
                        }
                        break;
                    }
                }
            }
    }
      
    public void ShowVideoAd()
    {
        // Repeats the NoAdsBuy check because this method is public and can be called without
        // ShowAd.
        if (PlayerPrefs.GetInt("NoAdsBuy") != 1)
        {
            ShowUnityAd();
        }
    }

    public void RequestIronSourceAd()
    {
        // Starts an IronSource interstitial load; isInterstitialReady reports when it is ready.
        IronSource.Agent.loadInterstitial();
    }

    public void ShowIronSourceAd()
    {
        IronSource.Agent.showInterstitial();
    }

    public void ShowUnityAd()
    {
        // Runs as a coroutine because the placement may not be ready yet.
        StartCoroutine(ShowAdWhenReady());
    }
     
    IEnumerator ShowAdWhenReady()
    {
        // Polls every 0.25 seconds with no limit, so the video shows whenever the placement
        // becomes ready.
        while (!Monetization.IsReady(placementId))
        {
            yield return new WaitForSeconds(0.25f);
        }

        // The as cast yields null when the content is not a ShowAdPlacementContent, and then
        // nothing is shown.
        ShowAdPlacementContent ad = Monetization.GetPlacementContent(placementId) as ShowAdPlacementContent;

        if (ad != null)
        {
            ad.Show();
        }
    }
    
    public void LoadFBInterstitial()
    {
        // Each call builds a new ad object and replaces the field.
        interstitialAd = new AudienceNetwork.InterstitialAd("YOUR_AUDIENCE_NETWORK_PLACEMENT_ID");
        // The close handler disposes this ad, not the field, which a reload may have replaced by then.
        AudienceNetwork.InterstitialAd thisAd = interstitialAd;
        // Attaches the ad to this persistent game object.
        interstitialAd.Register(gameObject);
        
        
        // The callbacks are assigned before LoadAd, so none of them is missed.
        interstitialAd.InterstitialAdDidLoad = (delegate () {
            Debug.Log("Interstitial ad loaded.");
            // Marks the ad as ready for ShowFBInterstitial and clears the close flag from the
            // previous ad.
            isLoaded = true;
            didClose = false;

        });
       
        // A failed load leaves isLoaded unchanged.
        interstitialAd.InterstitialAdDidFailWithError = delegate (string error) {
            Debug.Log("Interstitial ad failed to load with error: " + error);
        };
        
        interstitialAd.InterstitialAdWillLogImpression = (delegate () {
            Debug.Log("Interstitial ad logged impression.");
        });
         
        interstitialAd.InterstitialAdDidClick = (delegate () {
            Debug.Log("Interstitial ad clicked.");
        });
       
        interstitialAd.InterstitialAdDidClose = (delegate () {
            Debug.Log("Interstitial ad did close.");
            didClose = true;
            if (thisAd != null)
            {
                thisAd.Dispose();
            }
        });

        // Logs only when the ad activity ends before the close callback has set didClose.
        interstitialAd.interstitialAdActivityDestroyed = (delegate () {
            if (!didClose)
            {
                Debug.Log("Interstitial activity destroyed without being closed first.");
                Debug.Log("Game should resume.");
            }
        });

        // Starts the load; isLoaded becomes true only later, in the load callback.
        interstitialAd.LoadAd();
    }

    public void ShowFBInterstitial()
    {
        // Shows nothing when the current ad has not finished loading.
        if (isLoaded)
        {
            interstitialAd.Show();
            // Cleared so a second call before the next load shows nothing.
            isLoaded = false;
        }
    }

    void OnDestroy()
    {
        // Dispose of interstitial ad when this object is destroyed
        if (interstitialAd != null)
        {
            // Disposes only the ad currently held in the field.
            interstitialAd.Dispose();
        }
        Debug.Log("InterstitialAdTest was destroyed!");
    }
}
