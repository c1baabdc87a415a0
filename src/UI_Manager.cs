/*
 * Drives the main menu: a car carousel in which every car after the first is unlocked by an ad, a
 * level grid locked by PlayerPrefs keys, and loading into scene 1 behind a loading screen and an
 * interstitial. Start seeds first-run defaults, restores the car saved in "SelectedVehicle" and
 * refreshes both lock states. Next and Previous move CurrentActiveCarIndex within range,
 * CarsLocker sets the select button from the "Vehicle"+index key, and
 * HideInactiveCarsAndShowActiveOnly shows only that car. The button's label text is the state that
 * SaveSelectedVehicleAndAds branches on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.Serialization;
using Random = System.Random;

public class UI_Manager : MonoBehaviour
{
	[Space(10)]
	[Header("Hello There !! ")]
	public GameObject Ad;
	[Space (10)]
	[Header("Menu GameObjects")]
    public GameObject CarsSelection;
    public GameObject LevelSelection;
    [Space (10)]
	[Header("Car Selection GameObjects")]
    [SerializeField]private int CurrentActiveCarIndex;
    public GameObject LockIcon;
    public GameObject SelectButton;
    public GameObject[] AdsResult;
    public GameObject[] Cars;
    [Space (10)]
	[Header("Level Selection GameObjects")]
    public GameObject[] Levels;
    public GameObject[] LockedLevels;
  
    [Space (10)]
	[Header("LoadingScreen")]
    public GameObject LoadingScreen;
    
    // Start is called before the first frame update
    void Start()
    {
		admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_ID", "YOUR_ADMOB_INTERSTITIAL_ID");
		admob.Admob.Instance().loadInterstitial();

	    // A first run is detected by an empty "Start" key, so audio defaults to on only once and a
	    // later choice is kept.
	    if (PlayerPrefs.GetString("Start") == string.Empty)
	    {
		    PlayerPrefs.SetString("Audio","On");
		    PlayerPrefs.SetString("Start","On");
	    }
	    

		if (PlayerPrefs.GetString("Audio") != "On")
	    {
		    transform.GetComponent<AudioSource>().mute = true;
	    }
	    else
		{
		    transform.GetComponent<AudioSource>().mute = false;

	    }

		Time.timeScale = 1;
		// GetInt returns 0 when the key is unset, so the first car is shown on a first run; the
		// saved index must be below Cars.Length.
		CurrentActiveCarIndex = PlayerPrefs.GetInt("SelectedVehicle");
	    Cars[CurrentActiveCarIndex].SetActive(true);
	    Locker();
	    CarsLocker();

    }

    // Update is called once per frame
    void Update()
    {
	    // The arrows are found by their child names, "Next" and "Previous", and are hidden at the
	    // ends of the list, so Next and Previous never leave the range.
	    if (CarsSelection.activeInHierarchy == true)
	    {
		    
		    if (CurrentActiveCarIndex >= Cars.Length-1)
		    {
			    CarsSelection.transform.Find("Next").gameObject.SetActive(false);

		    }
		    else
		    {
			    CarsSelection.transform.Find("Next").gameObject.SetActive(true);
		    }
		    if (CurrentActiveCarIndex <= 0)
		    {
			    CarsSelection.transform.Find("Previous").gameObject.SetActive(false);

		    }
		    else
		    {
			    CarsSelection.transform.Find("Previous").gameObject.SetActive(true);
		    }
	    }
	    
    }


    
    private void HideInactiveCarsAndShowActiveOnly()
    {
	    for (int i = 0; i < Cars.Length; i++)
	    {
		    if (i != CurrentActiveCarIndex)
		    {
			    Cars[i].SetActive(false);
		    }
	    }
	    Cars[CurrentActiveCarIndex].SetActive(true);
    }

    /// <summary>
    /// Car 0 is always selectable. For any later index, an empty "Vehicle"+i key gives the ad
    /// label, the wachadd sprite and the lock icon, and any stored value gives "Select". For
    /// example, index 2 with "Vehicle2" unset shows "Watch Ad To Unlock".
    /// </summary>
    void CarsLocker()
    {
	    
	    if (CurrentActiveCarIndex == 0)
	    {
		    SelectButton.transform.Find("Text").GetComponent<Text>().text = "Select";
		    SelectButton.GetComponent<Image>().sprite = Selectb;
		    LockIcon.SetActive(false);
	    }
	    for (int i = 1; i < Cars.Length; i++)
	    {
		    if (CurrentActiveCarIndex == i && PlayerPrefs.GetString("Vehicle"+i) == string.Empty)
		    {
			    SelectButton.transform.Find("Text").GetComponent<Text>().text = "Watch Ad To Unlock";
			    SelectButton.GetComponent<Image>().sprite = wachadd;
			    LockIcon.SetActive(true);
		    }
	    }
	    
	    for (int i = 1; i < Cars.Length; i++)
	    {
		    if (CurrentActiveCarIndex == i && PlayerPrefs.GetString("Vehicle"+i) != string.Empty)
		    {
			    SelectButton.transform.Find("Text").GetComponent<Text>().text = "Select";
			    SelectButton.GetComponent<Image>().sprite = Selectb;
			    LockIcon.SetActive(false);
		    }
	    }

    }

    public Sprite Selectb;
    public Sprite wachadd;
    public void Next()
    {
	    if (CurrentActiveCarIndex < Cars.Length -1)
	    {
		    CurrentActiveCarIndex++;

	    }
	    CarsLocker();
	    HideInactiveCarsAndShowActiveOnly();
    }
    public void Previous()
    {
	    if (CurrentActiveCarIndex > 0)
	    {
		    CurrentActiveCarIndex--;

	    }
	    CarsLocker();
	    HideInactiveCarsAndShowActiveOnly();

    }

    /// <summary>
    /// This uses the same mapping as the game scene: Levels[i] is shown only when "Level"+(i+2)
    /// holds any value.
    /// </summary>
    private void Locker()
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

    public void SaveSelectedVehicleAndAds()
    {
	    // The branch depends on the exact label "Select" written by CarsLocker, so renaming that
	    // text changes the behaviour here.
	    if (SelectButton.transform.Find("Text").GetComponent<Text>().text == "Select")
	    {
		    PlayerPrefs.SetInt("SelectedVehicle", CurrentActiveCarIndex);
		    CarsSelection.SetActive(false);
		    LevelSelection.SetActive(true);

	    }
	    else
	    {
		    if (Application.internetReachability == NetworkReachability.NotReachable)
		    {
			    // The entry is turned off and back on so that it becomes active again even if it
			    // is already showing; AdsResult needs at least three entries.
			    AdsResult[0].SetActive(false);
			    AdsResult[0].SetActive(true);

		    }
		    else
		    {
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
			    // The unlock is saved right after the show call, without waiting for the ad's
			    // outcome, and CarsLocker then switches the button to "Select".
			    PlayerPrefs.SetString("Vehicle" + CurrentActiveCarIndex, "Unlocked");
			    AdsResult[2].SetActive(false);
			    AdsResult[2].SetActive(true);
			    CarsLocker();
		    }
	    }
	   

    }

    public void SaveSelectedLevel()
    {
	    PlayerPrefs.SetString("Level", EventSystem.current.currentSelectedGameObject.name);
	    // The global qualifier is needed because the LevelSelection field hides the class of the
	    // same name. A button named "3" gives a levelnumber of 2.
	    global::LevelSelection.levelnumber = int.Parse(PlayerPrefs.GetString("Level")) - 1;
	    
		LevelSelection.SetActive(false);
	    LoadingScreen.SetActive(true);
	    StartCoroutine(loadwait());
	    
    }

    public void Backad()
    {
	    admob.Admob.Instance().loadInterstitial();
	    admob.Admob.Instance().showInterstitial();
    }
    public void RateUs()
    {
	    Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.gasstation.mechanic.simulator.drive.free");
	    
    }

    public void More()
    {
	    Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio&hl=en");

    }

    /// <summary>
    /// WaitForSeconds counts scaled time; Start has set timeScale to 1, so the 3 second loading
    /// screen ends and scene 1 loads.
    /// </summary>
    IEnumerator loadwait()
    {
	    yield return new WaitForSeconds(3f);
	    admob.Admob.Instance().showInterstitial();
	    admob.Admob.Instance().loadInterstitial();
	    SceneManager.LoadScene(1);
	    
    }

    public void Quitad()
    {
	   
	   
    }

    public void Exit()
    {
	    Application.Quit();
    }

    public void no()
    {
	    
    }

    public void ad1()
    {
	    Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.prado.wash.simulator");

    }
    public void ad3()
    {
	    Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bus.wash.simulator");

    }
    public void ad4()
    {
	    Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.valet.carparking.drivesimulator");

    }
}
