/*
 * Drives the menu scene through the shared host clock and checks its ad calls, saved preferences
 * and panel switching. Each fact builds the menu, advances time with Host.Frame or Host.Run, then
 * reads what was printed, which PlayerPrefs keys were written and which objects are active.
 * SceneTest's constructor resets the host, ad readiness, reachability and the static level number,
 * and parallel runs are disabled, so each fact starts from the same static state.
 */
using System.Linq;
using admob;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void AdsAtSceneStart ()
	{
		// Time scale is zeroed first so the assertion below shows that the menu's first frame
		// restores it to 1.
		Time.timeScale = 0f;
		Menu menu = Scenes.BuildMenu ();
		// Printed redirects the console only around the frame, so exactly the ads logged at scene
		// start are captured.
		string shown = Printed (() => Host.Frame ());
		Assert.Equal (1f, Time.timeScale);
		Assert.Contains ("AdMob: banner defaultBanner shown, Banner at TOP_LEFT", shown);
		Assert.Contains ("StartApp: splash shown", shown);
		// With no interstitial ready, the splash ad is shown and no interstitial line appears.
		Assert.DoesNotContain ("AdMob: interstitial", shown);
		// func1 and func6 are called directly to check that they repeat the banner and remove the
		// native banner on their own.
		Assert.Contains ("AdMob: banner defaultBanner shown, Banner at TOP_LEFT", Printed (menu.ads.func1));
		Assert.Contains ("AdMob: native banner defaultNativeBanner removed", Printed (menu.ads.func6));
	}

	[Fact]
	public void ReadyAdMobInterstitialTakesTheSplashPlace ()
	{
		// A ready interstitial before the first frame replaces the splash, and the splash network
		// prints nothing at all.
		Admob.ready = true;
		Scenes.BuildMenu ();
		string shown = Printed (() => Host.Frame ());
		Assert.Contains ("AdMob: interstitial shown", shown);
		Assert.DoesNotContain ("StartApp", shown);
	}

	[Fact]
	public void MenuStartStoresSoundAndShowsTheSavedCar ()
	{
		// Index 2 is the third car, so after the first frame the cars read false, false, true, and
		// with no Vehicle2 key it shows as locked.
		PlayerPrefs.SetInt ("SelectedVehicle", 2);
		Menu menu = Scenes.BuildMenu ();
		Host.Frame ();
		// Both keys are empty after reset, and the first frame writes On to each.
		Assert.Equal ("On", PlayerPrefs.GetString ("Audio"));
		Assert.Equal ("On", PlayerPrefs.GetString ("Start"));
		Assert.False (menu.ui.GetComponent<AudioSource> ().mute);
		Assert.Equal (new[] { false, false, true }, menu.cars.Select (c => c.activeSelf));
		Assert.Equal ("Watch Ad To Unlock", Label (menu));
		Assert.False (menu.buttons [1].activeSelf);
		Assert.True (menu.lockedLevels [0].activeSelf);
	}

	[Fact]
	public void SoundStaysOffOnceTurnedOff ()
	{
		// With Start already On, the saved Audio value of Off is kept rather than reset, and the
		// source starts muted.
		PlayerPrefs.SetString ("Start", "On");
		PlayerPrefs.SetString ("Audio", "Off");
		Menu menu = Scenes.BuildMenu ();
		Host.Frame ();
		Assert.Equal ("Off", PlayerPrefs.GetString ("Audio"));
		Assert.True (menu.ui.GetComponent<AudioSource> ().mute);
	}

	[Fact]
	public void SplashOpensCarSelectionThreeSecondsAfterEachEnable ()
	{
		Menu menu = Scenes.BuildMenu ();
		// Steps of 2.9 and 0.2 seconds bracket the three-second splash delay; the Animator stays
		// enabled after the splash object hides.
		Host.Run (2.9f);
		Assert.False (menu.carsSelection.activeSelf);
		Host.Run (0.2f);
		Assert.True (menu.carsSelection.activeSelf);
		Assert.False (menu.splash.gameObject.activeSelf);
		Assert.True (menu.splash.GetComponent<Animator> ().enabled);

		// Disabling and re-enabling the splash restarts the delay, so the wait counts from each
		// enable.
		menu.carsSelection.SetActive (false);
		menu.splash.gameObject.SetActive (true);
		Host.Run (2.9f);
		Assert.False (menu.carsSelection.activeSelf);
		Host.Run (0.2f);
		Assert.True (menu.carsSelection.activeSelf);
	}

	[Fact]
	public void BrowseCarsShowsOnlyTheCurrentOneAndHidesArrowsAtTheEnds ()
	{
		Menu menu = CarSelection ();
		// The arrows are found by child name under the car panel; Previous starts hidden at index
		// 0.
		GameObject next = menu.carsSelection.transform.Find ("Next").gameObject;
		GameObject previous = menu.carsSelection.transform.Find ("Previous").gameObject;
		Assert.False (previous.activeSelf);
		Assert.True (next.activeSelf);
		// Two Next calls reach the last of three cars; the frame lets the arrow visibility update
		// before it is checked.
		menu.ui.Next ();
		menu.ui.Next ();
		Host.Frame ();
		Assert.Equal (new[] { false, false, true }, menu.cars.Select (c => c.activeSelf));
		Assert.False (next.activeSelf);
		Assert.True (previous.activeSelf);
		// Next at the last car does not move past index 2, so one Previous lands on index 1, and
		// two more stop at index 0.
		menu.ui.Next ();
		menu.ui.Previous ();
		Assert.Equal (new[] { false, true, false }, menu.cars.Select (c => c.activeSelf));
		menu.ui.Previous ();
		menu.ui.Previous ();
		Assert.Equal (new[] { true, false, false }, menu.cars.Select (c => c.activeSelf));
	}

	[Fact]
	public void CarLockLabelFollowsTheVehicleKey ()
	{
		// Only Vehicle2 is unlocked: index 0 reads Select with no key set, index 1 shows the ad
		// sprite and lock icon, index 2 reads Select.
		PlayerPrefs.SetString ("Vehicle2", "Unlocked");
		Menu menu = CarSelection ();
		Image button = menu.selectButton.GetComponent<Image> ();
		Assert.Equal (("Select", menu.ui.Selectb, false), (Label (menu), button.sprite, menu.lockIcon.activeSelf));
		menu.ui.Next ();
		Assert.Equal (("Watch Ad To Unlock", menu.ui.wachadd, true), (Label (menu), button.sprite, menu.lockIcon.activeSelf));
		menu.ui.Next ();
		Assert.Equal (("Select", menu.ui.Selectb, false), (Label (menu), button.sprite, menu.lockIcon.activeSelf));
	}

	[Fact]
	public void SelectAnUnlockedCarOpensLevelSelection ()
	{
		// With Vehicle1 unlocked, selecting index 1 stores 1 as SelectedVehicle and swaps the car
		// panel for the level panel.
		PlayerPrefs.SetString ("Vehicle1", "Unlocked");
		Menu menu = CarSelection ();
		menu.ui.Next ();
		menu.ui.SaveSelectedVehicleAndAds ();
		Assert.Equal (1, PlayerPrefs.GetInt ("SelectedVehicle"));
		Assert.False (menu.carsSelection.activeSelf);
		Assert.True (menu.levelPanel.activeSelf);
	}

	[Fact]
	public void LockedCarIsUnlockedByAnAdOnlyWithInternet ()
	{
		Menu menu = CarSelection ();
		menu.ui.Next ();
		// Offline, the locked car prints no ad, shows the first result panel and leaves Vehicle1
		// unset.
		Application.internetReachability = NetworkReachability.NotReachable;
		Assert.Equal ("", Printed (menu.ui.SaveSelectedVehicleAndAds));
		Assert.True (menu.adsResult [0].activeSelf);
		Assert.Equal ("", PlayerPrefs.GetString ("Vehicle1"));

		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		// Online with no network marked ready, the Heyzap interstitial is shown; the car unlocks
		// and reads Select, but SelectedVehicle is not changed.
		Assert.Contains ("Heyzap: interstitial shown", Printed (menu.ui.SaveSelectedVehicleAndAds));
		Assert.Equal ("Unlocked", PlayerPrefs.GetString ("Vehicle1"));
		Assert.True (menu.adsResult [2].activeSelf);
		Assert.Equal ("Select", Label (menu));
		Assert.Equal (0, PlayerPrefs.GetInt ("SelectedVehicle"));

		// Index 2 is locked; with AppLovin ready its interstitial is the only line printed.
		menu.ui.Next ();
		AppLovin.ready = true;
		Assert.Equal ("AppLovin: interstitial shown", Printed (menu.ui.SaveSelectedVehicleAndAds).Trim ());
		// Clearing Vehicle1 locks index 1 again; with both AppLovin and Unity Ads ready, only the
		// Unity Ads line prints.
		PlayerPrefs.SetString ("Vehicle1", "");
		menu.ui.Previous ();
		Advertisement.ready = true;
		Assert.Equal ("Unity Ads: ad shown", Printed (menu.ui.SaveSelectedVehicleAndAds).Trim ());
	}

	[Fact]
	public void MenuLevelButtonStartsGameplayAtThatLevel ()
	{
		// Level2 unlocked hides the first locked-level marker; the first level button shows and
		// the second does not.
		PlayerPrefs.SetString ("Level2", "unlocked");
		Menu menu = CarSelection ();
		Assert.True (menu.ui.Levels [0].activeSelf);
		Assert.False (menu.lockedLevels [0].activeSelf);
		Assert.False (menu.ui.Levels [1].activeSelf);
		menu.ui.SaveSelectedVehicleAndAds ();
		// Button 2 stores Level as 2 and levelnumber as 1, one less, then swaps the level panel
		// for the loading screen.
		menu.Click (2);
		Assert.Equal ("2", PlayerPrefs.GetString ("Level"));
		Assert.Equal (1, LevelSelection.levelnumber);
		Assert.True (menu.loadingScreen.activeSelf);
		Assert.False (menu.levelPanel.activeSelf);
		// No scene loads before three seconds; the step past it shows an interstitial and loads
		// the scene named 1.
		Host.Run (2.9f);
		Assert.Null (Host.scene);
		Assert.Contains ("AdMob: interstitial shown", Printed (() => Host.Run (0.2f)));
		Assert.Equal ("1", Host.scene);

		// The gameplay scene reads levelnumber 1, so the car is placed at positions[1] and Help
		// opens help[1].
		Gameplay game = Scenes.BuildGamePlay ();
		Host.Frame ();
		Assert.Equal (game.positions [1].transform.position, game.car.transform.position);
		game.game.Help ();
		Assert.True (game.help [1].activeSelf);
	}

	[Fact]
	public void MenuLinksAndExit ()
	{
		Menu menu = CarSelection ();
		// Each of the five link methods opens a store page, counted by the printed line prefix.
		string opened = Printed (() => {
			menu.ui.RateUs ();
			menu.ui.More ();
			menu.ui.ad1 ();
			menu.ui.ad3 ();
			menu.ui.ad4 ();
		});
		Assert.Equal (5, opened.Split ('\n').Count (l => l.StartsWith ("Application: opened https://play.google.com/store/")));
		Assert.Contains ("com.example.bus.wash.simulator", opened);
		Assert.Contains ("AdMob: interstitial shown", Printed (menu.ui.Backad));
		Assert.Contains ("Application: quit", Printed (menu.ui.Exit));
	}

	[Fact]
	public void ScenesByName ()
	{
		Menu menu = CarSelection ();
		// Setlevelnumber(1) stores the one-based Level 2 but loads the scene named GamePlay, not
		// one named after the level.
		menu.levelSelection.Setlevelnumber (1);
		Assert.Equal (1, LevelSelection.levelnumber);
		Assert.Equal ("2", PlayerPrefs.GetString ("Level"));
		Assert.True (menu.loadingScreen.activeSelf);
		Assert.Equal ("GamePlay", Host.scene);
		Host.Frame ();
		Gameplay game = Scenes.BuildGamePlay ();
		Host.Frame ();
		Assert.Equal (game.positions [1].transform.position, game.car.transform.position);

		// The two other loaders take no argument and load the level selection and main menu scenes
		// by name.
		menu.levelLoad.Setlevelnumber ();
		Assert.Equal ("LevelSelection", Host.scene);
		menu.levelMain.Setlevelnumber ();
		Assert.Equal ("MainMenu", Host.scene);
	}
}
