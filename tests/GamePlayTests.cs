using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class GamePlayTests : SceneTest
{
	[Fact]
	public void LevelStartPlacesThePlayerAndDrawsTheLocks ()
	{
		PlayerPrefs.SetString ("Level3", "unlocked");
		Gameplay game = Level (3);
		Assert.Equal (game.positions [2].transform.position, game.car.transform.position);
		Assert.Equal (game.positions [2].transform.rotation, game.car.transform.rotation);
		Assert.Equal (new[] { false, false, true }, game.levels.Select (l => l.activeSelf));
		Assert.Equal (new[] { true, false, true }, game.lockedLevels.Select (l => l.activeSelf));
	}

	[Fact]
	public void GameplayStartSetsSoundControlsAndTime ()
	{
		Time.timeScale = 0f;
		PlayerPrefs.SetString ("Audio", "Off");
		Gameplay game = Scenes.BuildGamePlay ();
		Host.Frame ();
		Assert.Equal ("1", PlayerPrefs.GetString ("Level"));
		Assert.True (game.game.GetComponent<AudioSource> ().mute);
		Assert.Same (game.car, game.game.Controls);
		Assert.Equal (1f, Time.timeScale);
		Assert.False (game.buttons [0].activeSelf);
		PlayerPrefs.SetString ("Level2", "unlocked");
		Host.Frame ();
		Assert.True (game.buttons [0].activeSelf);
		Assert.False (game.lockedLevels [0].activeSelf);
	}

	[Fact]
	public void PauseAndResume ()
	{
		Gameplay game = Level (1);
		RCC_Camera follow = game.mainCamera.GetComponent<RCC_Camera> ();
		Assert.Contains ("Heyzap: interstitial shown", Printed (game.game.Pause));
		Assert.False (game.car.activeSelf);
		Assert.True (game.controller.All (c => !c.activeSelf));
		Assert.False (game.controller [2].GetComponent<Image> ().enabled || game.controller [3].GetComponent<Image> ().enabled);
		Assert.True (game.pauseMenu.activeSelf);
		Assert.False (game.pauseButton.activeSelf);
		Assert.False (follow.enabled);
		Assert.Equal (0f, Time.timeScale);

		game.game.Resume ();
		Assert.True (game.car.activeSelf);
		Assert.True (game.controller.All (c => c.activeSelf));
		Assert.True (game.controller [2].GetComponent<Image> ().enabled && game.controller [3].GetComponent<Image> ().enabled);
		Assert.False (game.pauseMenu.activeSelf);
		Assert.True (game.pauseButton.activeSelf);
		Assert.Equal (1f, Time.timeScale);
		Assert.False (follow.enabled);
		Host.Run (0.12f);
		Assert.True (follow.enabled);
	}

	[Fact]
	public void PauseAdFallsBackFromUnityAdsToAppLovinToHeyzap ()
	{
		Gameplay game = Level (1);
		AppLovin.ready = true;
		Assert.Equal ("AppLovin: interstitial shown", Printed (game.game.Pause).Trim ());
		Advertisement.ready = true;
		Assert.Equal ("Unity Ads: ad shown", Printed (game.game.Pause).Trim ());
	}

	[Fact]
	public void GameTimeStandsStillWhilePaused ()
	{
		Gameplay game = Level (2);
		RCC_Camera follow = game.mainCamera.GetComponent<RCC_Camera> ();
		game.game.Help ();
		Host.Run (1f);
		game.game.Pause ();
		Host.Run (5f);
		Assert.True (game.help [1].activeSelf);
		Assert.False (follow.enabled);
		game.game.Resume ();
		Host.Run (1.9f);
		Assert.True (follow.enabled);
		Assert.True (game.help [1].activeSelf);
		Host.Run (0.2f);
		Assert.False (game.help [1].activeSelf);

		game.game.Pause ();
		game.game.Restart ();
		Host.Run (0.12f);
		Assert.Equal ("1", Host.scene);
	}

	[Fact]
	public void RestartAndMainMenu ()
	{
		Gameplay game = Level (1);
		game.game.Restart ();
		Host.Frame ();
		Assert.Null (Host.scene);
		Host.Run (0.1f);
		Assert.Equal ("1", Host.scene);
		Assert.Null (GameObject.Find ("Car"));

		game = Level (1);
		Assert.Contains ("AdMob: interstitial shown", Printed (game.game.MainMenu));
		Assert.Equal ("no", PlayerPrefs.GetString ("Hold"));
		Assert.Equal ("0", Host.scene);
	}

	[Fact]
	public void PickOrSkipALevelInGame ()
	{
		Gameplay game = Level (1);
		game.game.Skip ();
		Assert.Equal ("unlocked", PlayerPrefs.GetString ("Level2"));
		Assert.True (game.buttons [0].activeSelf);
		Assert.Equal ("1", PlayerPrefs.GetString ("Level"));

		game.Click (2);
		Assert.Equal ("2", PlayerPrefs.GetString ("Level"));
		Assert.Equal (1, LevelSelection.levelnumber);
		Assert.Equal ("1", Host.scene);
		Host.Frame ();
		game = Scenes.BuildGamePlay ();
		Host.Frame ();
		Assert.Equal (game.positions [1].transform.position, game.car.transform.position);
	}

	[Fact]
	public void HintShowsForThreeSeconds ()
	{
		Gameplay game = Level (2);
		game.game.Help ();
		Assert.True (game.help [1].activeSelf);
		Assert.False (game.help [0].activeSelf);
		Host.Run (2.9f);
		Assert.True (game.help [1].activeSelf);
		Host.Run (0.2f);
		Assert.False (game.help [1].activeSelf);
	}

	[Fact]
	public void LiftsMoveEachFrame ()
	{
		Gameplay game = Level (1);
		Host.Run (0.18f);
		Assert.Equal (0.3f, game.liftUp.GetComponent<leftup> ().uplifts.transform.position.y, 3);
		Assert.Equal (-0.3f, game.liftDown.GetComponent<leftdown> ().liftdowns.transform.position.y, 3);
	}
}
