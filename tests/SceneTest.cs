using System;
using System.IO;
using admob;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene with no ad ready and the internet reachable.
/// </summary>
public abstract class SceneTest
{
	protected SceneTest ()
	{
		Host.Reset ();
		Admob.ready = Advertisement.ready = AppLovin.ready = false;
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		LevelSelection.levelnumber = 0;
	}

	// What the action printed: the ads shown, the pages opened.
	protected static string Printed (Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		try {
			action ();
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}

	// The menu with car selection open, as the splash leaves it.
	protected static Menu CarSelection ()
	{
		Menu menu = Scenes.BuildMenu ();
		Host.Run (3.1f);
		return menu;
	}

	protected static string Label (Menu menu) => menu.selectButton.transform.Find ("Text").GetComponent<Text> ().text;

	// The gameplay scene at "level", as the menu's level buttons start it.
	protected static Gameplay Level (int level)
	{
		PlayerPrefs.SetString ("Level", level.ToString ());
		LevelSelection.levelnumber = level - 1;
		Gameplay scene = Scenes.BuildGamePlay ();
		Host.Frame ();
		return scene;
	}
}
