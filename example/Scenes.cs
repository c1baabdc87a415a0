using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The menu, scene 0: the car and level selection of UI_Manager, the loading splash and the ads.
/// </summary>
public class Menu
{
	public AdInitialization ads;
	public UI_Manager ui;
	public LoadingWait splash;
	public LevelSelection levelSelection;
	public LevelLoad levelLoad;
	public LevelMain levelMain;
	public GameObject carsSelection, selectButton, lockIcon, levelPanel, loadingScreen;
	public GameObject[] cars, buttons, lockedLevels, adsResult;

	// A click on level button "level", as Unity's UI makes it.
	public void Click (int level)
	{
		EventSystem.current.currentSelectedGameObject = buttons [level - 1];
		ui.SaveSelectedLevel ();
	}
}

/// <summary>
/// The gameplay, scene 1: the car with its wash and refuel, the level's checkpoints, its end, a message,
/// traffic and lifts.
/// </summary>
public class Gameplay
{
	public GamePlay game;
	public CarWash wash;
	public LevelManager levelManager;
	public CheckpointController checkpointController;
	public GameObject car, carBody, mud, ui, controls, refuel, levelComplete, pauseMenu, pauseButton, messagePanel;
	public GameObject mudpoint, soappoint, waterpoint, cleanpoint, gaspoint, stationOn, stationOff, washStation;
	public GameObject finish, message, traffic, sensor, otherTraffic, liftUp, liftDown;
	public Camera mainCamera, cam2, cam3;
	public Transform carpos, carpos1;
	public Material mudMaterial, soapMaterial, cleanMaterial;
	public GameObject[] positions, levels, buttons, lockedLevels, help, controller, checkpoints;

	// A click on the in-game level button "level"; buttons [0] is level 2.
	public void Click (int level)
	{
		EventSystem.current.currentSelectedGameObject = buttons [level - 2];
		game.SaveSelectedLevel ();
	}
}

/// <summary>
/// Builds the scenes that the scripts load by build index, as Unity's scene files hold them.
/// </summary>
public static class Scenes
{
	static GameObject Make (string name, GameObject parent = null, bool active = true, string tag = "Untagged")
	{
		GameObject g = new GameObject (name) { tag = tag };
		g.transform.parent = parent?.transform;
		g.SetActive (active);
		return g;
	}

	static GameObject[] Many (string prefix, int first, int count, GameObject parent, bool active)
	{
		GameObject[] objects = new GameObject[count];
		for (int i = 0; i < count; i++)
			objects [i] = Make (prefix + (first + i), parent, active);
		return objects;
	}

	static GameObject Trigger (string name, bool active = true)
	{
		GameObject g = Make (name, null, active);
		g.AddComponent<BoxCollider> ();
		return g;
	}

	public static Menu BuildMenu ()
	{
		Menu menu = new Menu ();
		menu.ads = Make ("AdInitialization").AddComponent<AdInitialization> ();
		GameObject canvas = Make ("Canvas");
		menu.carsSelection = Make ("CarsSelection", canvas, false);
		Make ("Next", menu.carsSelection);
		Make ("Previous", menu.carsSelection);
		menu.selectButton = Make ("SelectButton", menu.carsSelection);
		menu.selectButton.AddComponent<Image> ();
		Make ("Text", menu.selectButton).AddComponent<Text> ();
		menu.lockIcon = Make ("LockIcon", menu.carsSelection);
		menu.cars = Many ("Car", 0, 3, null, false);
		menu.levelPanel = Make ("LevelSelection", canvas, false);
		menu.buttons = Many ("", 1, 3, menu.levelPanel, true);
		menu.lockedLevels = Many ("Lock", 2, 2, menu.levelPanel, true);
		menu.adsResult = new[] { Make ("NoInternet", canvas, false), Make ("AdFailed", canvas, false), Make ("Unlocked", canvas, false) };
		menu.loadingScreen = Make ("LoadingScreen", canvas, false);

		GameObject manager = Make ("UI_Manager");
		manager.AddComponent<AudioSource> ();
		menu.ui = manager.AddComponent<UI_Manager> ();
		menu.ui.CarsSelection = menu.carsSelection;
		menu.ui.LevelSelection = menu.levelPanel;
		menu.ui.LockIcon = menu.lockIcon;
		menu.ui.SelectButton = menu.selectButton;
		menu.ui.AdsResult = menu.adsResult;
		menu.ui.Cars = menu.cars;
		menu.ui.Levels = new[] { menu.buttons [1], menu.buttons [2] };
		menu.ui.LockedLevels = menu.lockedLevels;
		menu.ui.LoadingScreen = menu.loadingScreen;
		menu.ui.Selectb = new Sprite { name = "Select" };
		menu.ui.wachadd = new Sprite { name = "WatchAd" };

		GameObject splash = Make ("Splash", canvas);
		splash.AddComponent<Animator> ().enabled = false;
		menu.splash = splash.AddComponent<LoadingWait> ();
		menu.splash.CarSelection = menu.carsSelection;

		GameObject levelMenu = Make ("LevelMenu");
		menu.levelSelection = levelMenu.AddComponent<LevelSelection> ();
		menu.levelSelection.panal = menu.loadingScreen;
		menu.levelLoad = levelMenu.AddComponent<LevelLoad> ();
		menu.levelMain = levelMenu.AddComponent<LevelMain> ();
		return menu;
	}

	public static Gameplay BuildGamePlay ()
	{
		Gameplay scene = new Gameplay ();
		scene.ui = Make ("Canvas", null, true, "UI");
		scene.controls = Make ("Controls", scene.ui);
		scene.refuel = Make ("Refuel", scene.ui, false);
		scene.levelComplete = Make ("LevelComplete", scene.ui, false);
		scene.pauseMenu = Make ("PauseMenu", scene.ui, false);
		scene.pauseButton = Make ("PauseButton", scene.ui);
		scene.messagePanel = Make ("MessagePanel", scene.ui, false);
		GameObject gowash = Make ("GoWash", scene.ui, false);
		GameObject park = Make ("Park", scene.ui);
		scene.controller = Many ("Controller", 0, 4, scene.controls, true);
		foreach (GameObject g in scene.controller)
			g.AddComponent<Image> ();
		GameObject levelButtons = Make ("LevelButtons", scene.ui);
		scene.buttons = Many ("", 2, 3, levelButtons, true);
		scene.lockedLevels = Many ("Lock", 2, 3, levelButtons, true);
		scene.help = Many ("Help", 1, 3, scene.ui, false);

		GameObject camera = Make ("Main Camera", null, true, "MainCamera");
		scene.mainCamera = camera.AddComponent<Camera> ();
		camera.AddComponent<RCC_Camera> ();
		scene.cam2 = Make ("WashCamera").AddComponent<Camera> ();
		scene.cam3 = Make ("RinseCamera").AddComponent<Camera> ();

		scene.positions = Many ("Start", 1, 3, null, true);
		for (int i = 0; i < 3; i++) {
			scene.positions [i].transform.position = new Vector3 (100f * i, 0f, 0f);
			scene.positions [i].transform.rotation = Quaternion.Euler (0f, 90f * i, 0f);
		}
		scene.carpos = Make ("carpos").transform;
		scene.carpos.position = new Vector3 (20f, 0f, 50f);
		scene.carpos.rotation = Quaternion.Euler (0f, 90f, 0f);
		scene.carpos1 = Make ("carpos1").transform;
		scene.carpos1.position = new Vector3 (60f, 0f, 50f);
		scene.carpos1.rotation = Quaternion.Euler (0f, 90f, 0f);

		scene.mudpoint = Trigger ("mudpoint");
		scene.soappoint = Trigger ("soappoint", false);
		scene.waterpoint = Trigger ("waterpoint", false);
		scene.cleanpoint = Trigger ("cleanpoint", false);
		scene.gaspoint = Trigger ("gaspoint", false);
		scene.stationOn = Trigger ("Wash_station_On");
		scene.stationOff = Trigger ("Wash_station_Off");
		scene.washStation = Make ("WashStation", null, false);
		foreach (string name in new[] { "water set", "water set (1)", "water set (2)", "water set (3)" })
			Make (name).AddComponent<Animator> ().enabled = false;

		scene.car = Make ("Car", null, true, "Player");
		scene.car.AddComponent<Rigidbody> ();
		scene.car.AddComponent<AudioSource> ();
		scene.car.AddComponent<BoxCollider> ();
		scene.carBody = Make ("CarBody", scene.car, true, "body");
		scene.cleanMaterial = new Material { name = "clean" };
		scene.mudMaterial = new Material { name = "mud" };
		scene.soapMaterial = new Material { name = "soap" };
		scene.carBody.AddComponent<Renderer> ().material = scene.cleanMaterial;
		scene.mud = Make ("Mud", scene.car, false);
		scene.wash = scene.car.AddComponent<CarWash> ();
		scene.wash.wash_station = scene.washStation;
		scene.wash.refuel = scene.refuel.AddComponent<Image> ();
		scene.wash.refuel.fillAmount = 0f;
		scene.wash.cam2 = scene.cam2;
		scene.wash.cam3 = scene.cam3;
		scene.wash.mudmaterial = scene.mudMaterial;
		scene.wash.realmaterial = scene.cleanMaterial;
		scene.wash.soapmatrial = scene.soapMaterial;
		scene.wash.water = Make ("Water", null, false);
		scene.wash.controls = scene.controls;
		scene.wash.park = park;
		scene.wash.washsound = Make ("WashSound", null, false);
		scene.wash.gowash = gowash;
		scene.wash.gaspoint = scene.gaspoint;
		scene.wash.waterpoint = scene.waterpoint;
		scene.wash.soappoint = scene.soappoint;
		scene.wash.cleanpoint = scene.cleanpoint;
		scene.wash.carpos = scene.carpos;
		scene.wash.carpos1 = scene.carpos1;
		scene.wash.mud = scene.mud;

		GameObject gamePlay = Make ("GamePlay");
		gamePlay.AddComponent<AudioSource> ();
		scene.game = gamePlay.AddComponent<GamePlay> ();
		scene.game.Levels = scene.buttons;
		scene.game.LockedLevels = scene.lockedLevels;
		scene.game.HelpGameObjects = scene.help;
		scene.game.controller = scene.controller;
		scene.game.UIcanvas = scene.ui;

		// One root a level, tagged "level", for LevelManager to turn on; level 1 carries the checkpoints.
		scene.levels = Many ("Level", 1, 3, null, false);
		foreach (GameObject level in scene.levels) {
			level.tag = "level";
			level.AddComponent<CheckpointController> ().checkpoints = new GameObject[0];
		}
		scene.levelManager = Make ("LevelManager").AddComponent<LevelManager> ();
		scene.levelManager.positions = scene.positions;
		scene.levelManager.Levels = scene.levels;
		scene.levelManager.LockedLevels = scene.lockedLevels;
		scene.levelManager.Player1 = scene.car;

		scene.finish = Trigger ("Finish");
		scene.finish.AddComponent<Rigidbody> ();
		LevelCOMPLTE complete = scene.finish.AddComponent<LevelCOMPLTE> ();
		complete.levelcomplete = scene.levelComplete;
		complete.controls = scene.controls;

		scene.checkpointController = scene.levels [0].GetComponent<CheckpointController> ();
		scene.checkpoints = Many ("Checkpoint", 0, 3, scene.levels [0], true);
		scene.checkpointController.checkpoints = scene.checkpoints;
		for (int i = 0; i < 3; i++) {
			scene.checkpoints [i].AddComponent<BoxCollider> ();
			scene.checkpoints [i].AddComponent<checkpointlogic> ().next = i < 2 ? scene.checkpoints [i + 1] : scene.finish;
		}

		scene.message = Trigger ("MessageTrigger");
		Message note = scene.message.AddComponent<Message> ();
		note.panel = scene.messagePanel;
		note.control = scene.message;

		scene.traffic = Make ("TrafficCar");
		scene.traffic.AddComponent<SWS.splineMove> ().speed = 5f;
		scene.sensor = Make ("Sensor", scene.traffic);
		scene.sensor.AddComponent<BoxCollider> ();
		scene.sensor.AddComponent<NewTraffic> ().hornSound = scene.sensor.AddComponent<AudioSource> ();
		scene.otherTraffic = Make ("TrafficCar2", null, true, "Traffic");
		scene.otherTraffic.AddComponent<BoxCollider> ();

		scene.liftUp = Make ("LiftUp");
		scene.liftUp.AddComponent<leftup> ().uplifts = Make ("LiftUpPlatform");
		scene.liftDown = Make ("LiftDown");
		scene.liftDown.AddComponent<leftdown> ().liftdowns = Make ("LiftDownPlatform");
		return scene;
	}
}
