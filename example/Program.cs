using System;
using UnityEngine;
using UnityEngine.UI;

// Plays Unity's part: loads the menu, then the gameplay scene when the menu asks for it, and drives one
// session as a player would, printing what the scripts did after each step.
Menu menu = Scenes.BuildMenu ();
Host.Run (3.1f);
Console.WriteLine ("Splash over: car selection " + (menu.carsSelection.activeSelf ? "open" : "closed"));
string Car () => Array.FindIndex (menu.cars, c => c.activeSelf) + ", \"" + menu.selectButton.transform.Find ("Text").GetComponent<Text> ().text + "\"";
Console.WriteLine ("Car " + Car ());
menu.ui.Next ();
Console.WriteLine ("Next: car " + Car ());
menu.ui.Previous ();
Console.WriteLine ("Previous: car " + Car ());
menu.ui.SaveSelectedVehicleAndAds ();
Console.WriteLine ("Selected car " + PlayerPrefs.GetInt ("SelectedVehicle") + ": level selection " + (menu.levelPanel.activeSelf ? "open" : "closed"));
menu.Click (1);
while (Host.scene != "1")
	Host.Frame ();
Console.WriteLine ("Level " + PlayerPrefs.GetString ("Level") + " chosen: scene " + Host.scene + " loads");

Gameplay game = Scenes.BuildGamePlay ();
Host.Frame ();
Transform car = game.car.transform;
Console.WriteLine ("Level " + PlayerPrefs.GetString ("Level") + " starts: car at " + car.position + ", checkpoint " + CheckpointController.currentcheckpoint + " shown");
Host.Enter (game.car, game.stationOn);
Console.WriteLine ("Wash station " + (game.washStation.activeSelf ? "shown" : "hidden"));
Host.Enter (game.car, game.mudpoint);
Console.WriteLine ("Mud: car body " + game.carBody.GetComponent<Renderer> ().material.name + ", go wash " + (game.wash.gowash.activeSelf ? "shown" : "hidden"));
Host.Run (1.1f);
Console.WriteLine ("Mud gone: " + (GameObject.Find ("Mud") == null));
Host.Enter (game.car, game.soappoint);
Console.WriteLine ("Soap: car at " + car.position + ", wash camera " + (game.cam2.enabled ? "on" : "off"));
Host.Run (4.1f);
Console.WriteLine ("Soaped: car body " + game.carBody.GetComponent<Renderer> ().material.name);
Host.Run (7.1f);
Console.WriteLine ("Driven on to " + car.position + ", rinse camera " + (game.cam3.enabled ? "on" : "off"));
Host.Enter (game.car, game.waterpoint);
Host.Run (6.1f);
Console.WriteLine ("Rinsed: car body " + game.carBody.GetComponent<Renderer> ().material.name);
Host.Run (10f);
Console.WriteLine ("Washed: car at " + car.position + ", controls " + (game.controls.activeSelf ? "back" : "off") + ", main camera " + (game.mainCamera.enabled ? "on" : "off"));
Host.Enter (game.car, game.cleanpoint);
Host.Enter (game.car, game.stationOff);
Console.WriteLine ("Wash station " + (game.washStation.activeSelf ? "shown" : "hidden"));
Host.Enter (game.car, game.gaspoint);
Host.Run (12.6f);
Console.WriteLine ("Refuelled: bar " + game.wash.refuel.fillAmount + ", controls " + (game.controls.activeSelf ? "back" : "off"));
Host.Run (1.5f);
Console.WriteLine ("Bar reset to " + game.wash.refuel.fillAmount + ": checkpoint " + Array.FindIndex (game.checkpoints, c => c.activeSelf) + " shown");
Host.Enter (game.car, game.checkpoints [1]);
Host.Enter (game.car, game.checkpoints [2]);
Console.WriteLine ("Checkpoints passed: finish " + (game.finish.activeSelf ? "open" : "closed"));
Host.Enter (game.car, game.finish);
Console.WriteLine ("Level complete panel " + (game.levelComplete.activeSelf ? "shown" : "hidden") + ", controls " + (game.controls.activeSelf ? "shown" : "hidden"));
