/*
 * Runs the in-game pause menu, restart and return to menu, a level-select panel and timed help
 * popups, and starts the ad SDKs, with all progress kept as strings in PlayerPrefs. Start
 * initialises ads, applies the saved "Audio" flag, seeds "Level" if it is empty and caches the
 * Player-tagged object in Controls. Pause and Resume must be called as a pair, since Pause sets
 * Time.timeScale to 0 and only Resume or Restart set it back to 1. Level unlocks live in keys
 * "Level2", "Level3" and so on, which Skip writes and Locker reads every frame.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using System.Text;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class GamePlay : MonoBehaviour
{
    public GameObject Ground;
	public Texture[] groundTextures;
      
    // Start is called before the first frame update
    void Start()
	{
		Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
		Heyzap.HZInterstitialAd.Fetch();
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
		AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
		AppLovin.InitializeSdk();
		AppLovin.PreloadInterstitial();
		admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		admob.Admob.Instance().loadInterstitial();


		// Only the exact value "On" unmutes; an unset key reads as an empty string, so the audio
		// is muted.
		if (PlayerPrefs.GetString("Audio") != "On")
		{
			transform.GetComponent<AudioSource>().mute = true;
		}
		else
		{
			transform.GetComponent<AudioSource>().mute = false;
		}


		// Before any level was chosen, "Level" is the one LevelManager starts. A stored value must
		// be an integer.
		if (PlayerPrefs.GetString("Level") == string.Empty)
		{
			// The stored level is one-based: a levelnumber of 0 is saved as "1".
			PlayerPrefs.SetString("Level", (LevelSelection.levelnumber + 1).ToString());
		}
		if (int.Parse(PlayerPrefs.GetString("Level")) < 5)
		{
		  
		}
		else if (int.Parse(PlayerPrefs.GetString("Level")) > 5 && int.Parse(PlayerPrefs.GetString("Level")) < 10)
		{
		  
		}
		else if (int.Parse(PlayerPrefs.GetString("Level")) > 10 && int.Parse(PlayerPrefs.GetString("Level")) < 15)
		{
		  

		}
	  


		// Controls is looked up here, so any Inspector value is replaced; Pause and Resume need a
		// Player-tagged object in the scene.
		Controls = GameObject.FindGameObjectWithTag("Player");
           
		
		// A scene can be reached from the pause menu with time stopped, so the clock is restarted
		// here.
		Time.timeScale = 1;
	}
      
    // Update is called once per frame
    void Update()
    {
		// Levels and LockedLevels must be assigned wherever this component runs, because Locker
		// indexes them every frame.
		Locker();
	}
    /// <summary>
    /// The controller array needs at least four entries, because entries 2 and 3 also get their
    /// Image hidden. An interstitial is then shown from the first network that has one ready: Unity
    /// Ads, then a preloaded AppLovin video, else Heyzap.
    /// </summary>
    public void Pause()
    {
	    Controls.SetActive(false);
	    foreach (GameObject g in controller)
	    {
		    g.SetActive(false);
	    }

	    controller[2].GetComponent<Image>().enabled = false;
	    controller[3].GetComponent<Image>().enabled = false;
	    // The camera script stays off while paused; Resume turns it back on later through focus.
	    GameObject.FindGameObjectWithTag("MainCamera").transform.GetComponent<RCC_Camera>().enabled = false;
	    GameObject.FindGameObjectWithTag("UI").transform.GetChild(3).gameObject.SetActive(true);
	    GameObject.FindGameObjectWithTag("UI").transform.GetChild(4).gameObject.SetActive(false);
	    Controls.SetActive(false);
	    Time.timeScale = 0;
	    if (Advertisement.IsReady())
	    {
		    Advertisement.Show();

	    }
	    else
	    {
		    if (AppLovin.IsPreloadedInterstitialVideo())
		    {
			    AppLovin.ShowInterstitial();
		    }
		    else
		    {
			    Heyzap.HZInterstitialAd.Show();
		    }
	    }

	   

    }

    /// <summary>
    /// Level 1 is always open, so Levels[i] follows key "Level"+(i+2); for example, i = 0 checks
    /// "Level2". Any non-empty value unlocks. The two tests are exclusive, so exactly one object of
    /// each pair is shown. LockedLevels must be at least as long as Levels.
    /// </summary>
    public void Locker()
    {
	    for (int i = 0; i < Levels.Length; i++)
	    {
		    if (PlayerPrefs.GetString("Level"+(i+2)) == string.Empty)
		    {
			    LockedLevels[i].SetActive(true);
			    Levels[i].SetActive(false);
		    }
		    if (PlayerPrefs.GetString("Level" + (i + 2)) != string.Empty)
		    {
			    LockedLevels[i].SetActive(false);
			    Levels[i].SetActive(true);
		    }
	    }
    }

    private void focus()
    {
	    GameObject.FindGameObjectWithTag("MainCamera").transform.GetComponent<RCC_Camera>().enabled = true;
    }

    public void Resume()
    {
	    Controls.SetActive(true);
	    foreach (GameObject g in controller)
	    {
		    g.SetActive(true);
	    }

	    controller[2].GetComponent<Image>().enabled = true;
	    controller[3].GetComponent<Image>().enabled = true;
	    // Time must be running before the Invoke below, because Invoke counts scaled time and
	    // would never fire at a timeScale of 0.
	    Time.timeScale = 1;
	    GameObject.FindGameObjectWithTag("UI").transform.GetChild(3).gameObject.SetActive(false);
	    GameObject.FindGameObjectWithTag("UI").transform.GetChild(4).gameObject.SetActive(true);
	    Controls.SetActive(true);
	    Invoke("focus",0.1f);
	  
    }

    public void MainMenu()
    {
	    PlayerPrefs.SetString("Hold","no");
	    admob.Admob.Instance().showInterstitial();
	    admob.Admob.Instance().loadInterstitial();
	    SceneManager.LoadScene(0);
    }

    void res()
    {
	    GameObject.FindGameObjectWithTag("MainCamera").transform.GetComponent<RCC_Camera>().enabled = true;
	    SceneManager.LoadScene(1);
    }
    /// <summary>
    /// The order is required: timeScale is set first so that the 0.1 s Invoke of res fires, and res
    /// then reloads scene 1.
    /// </summary>
    public void Restart()
    {
	    Time.timeScale = 1;
	    Invoke("res",0.1f);
    }

    public void SaveSelectedLevel()
    {
	    admob.Admob.Instance().showInterstitial();
	    admob.Admob.Instance().loadInterstitial();
	    Locker();
	    // The level comes from the clicked button's GameObject name, which must be an integer
	    // string; a name of "3" gives a levelnumber of 2.
	    PlayerPrefs.SetString("Level", EventSystem.current.currentSelectedGameObject.name);
	    LevelSelection.levelnumber = int.Parse(PlayerPrefs.GetString("Level")) - 1;
	    SceneManager.LoadScene(1);
    }
    [Space(10)]
    [Header("Level Selection GameObjects")]
    public GameObject[] Levels;
    public GameObject[] LockedLevels;

    public void Skip()
    {
	    
	    // This unlocks the level after the current one without changing "Level": a level of "4"
	    // writes "Level5".
	    PlayerPrefs.SetString("Level"+(int.Parse(PlayerPrefs.GetString("Level"))+1),"unlocked");
	    Locker();
	    
    }

    public GameObject[] HelpGameObjects;

    public void Help()
    {
	    StartCoroutine(show());

    }

    /// <summary>
    /// HelpGameObjects holds one popup per level, indexed by level minus 1, so level "1" uses entry
    /// 0; each popup is hidden after 3 seconds.
    /// </summary>
    IEnumerator show()
    {
	    HelpGameObjects[int.Parse(PlayerPrefs.GetString("Level"))-1].SetActive(true);
	    yield return new WaitForSeconds(3f);
	    HelpGameObjects[int.Parse(PlayerPrefs.GetString("Level"))-1].SetActive(false);
    }

   
    public GameObject Controls;
    public GameObject[] controller;
    
    public GameObject UIcanvas;

    public void hidead()
    {
	    
    }

}
