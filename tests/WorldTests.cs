/*
 * Plays the gameplay scene at level 1 and checks its triggers: the wash sequence, refuelling,
 * checkpoints, the finish, a timed message and traffic that halts for the player. Each fact builds
 * the scene through SceneTest.Level, fires enter, stay and exit events through Host and advances
 * the clock with Host.Run, asserting on active objects, cameras, materials, the fuel gauge and
 * spline speed. Run steps land a fraction of a second either side of each timed delay.
 */
using UnityEngine;
using Xunit;

public class WorldTests : SceneTest
{
	/// <summary>
	/// Reads the material on the car body's renderer; the facts compare it by reference against the
	/// scene's materials.
	/// </summary>
	static Material Body (Gameplay game) => game.carBody.GetComponent<Renderer> ().material;

	[Fact]
	public void CarWashRunsMudSoapAndRinse ()
	{
		Gameplay game = Level (1);
		// Entering the soap point on a clean car leaves the body on the clean material.
		Host.Enter (game.car, game.soappoint);
		Assert.Same (game.cleanMaterial, Body (game));
		Host.Enter (game.car, game.stationOn);
		Assert.True (game.washStation.activeSelf);

		// Mud swaps the material and shows the prompt; the Mud object is no longer found after
		// about a second, and the prompt hides within about five.
		Host.Enter (game.car, game.mudpoint);
		Assert.Same (game.mudMaterial, Body (game));
		Assert.True (game.wash.gowash.activeSelf);
		Assert.True (game.mud.activeSelf);
		Host.Run (1.1f);
		Assert.Null (GameObject.Find ("Mud"));
		Host.Run (4f);
		Assert.False (game.wash.gowash.activeSelf);

		// Soap on a muddy car snaps it to carpos, switches to cam2 and hides the controls; the
		// soap material appears after four seconds, and by about eleven the car has moved past
		// carpos under cam3.
		Host.Enter (game.car, game.soappoint);
		Assert.Equal (game.carpos.position, game.car.transform.position);
		Assert.True (game.cam2.enabled);
		Assert.False (game.mainCamera.enabled);
		Assert.False (game.controls.activeSelf);
		Host.Run (4.1f);
		Assert.Same (game.soapMaterial, Body (game));
		Host.Run (7.1f);
		Assert.True (game.car.transform.position.x > game.carpos.position.x + 1f);
		Assert.True (game.cam3.enabled);
		Assert.False (game.cam2.enabled);

		// Rinsing shows the gas and clean points, cleans the body after six seconds, and ten
		// seconds later returns the car to carpos1 with controls and the main camera back.
		Host.Enter (game.car, game.waterpoint);
		Assert.True (game.gaspoint.activeSelf && game.cleanpoint.activeSelf);
		Host.Run (6.1f);
		Assert.Same (game.cleanMaterial, Body (game));
		Host.Run (10f);
		Assert.Equal (game.carpos1.position, game.car.transform.position);
		Assert.True (game.controls.activeSelf);
		Assert.True (game.mainCamera.enabled);
		Assert.False (game.cam3.enabled);
		Host.Enter (game.car, game.stationOff);
		Assert.False (game.washStation.activeSelf);
	}

	[Fact]
	public void RefuelThenNextCheckpoint ()
	{
		Gameplay game = Level (1);
		// Refuelling freezes the car by making its body kinematic and hides the controls.
		Rigidbody body = game.car.GetComponent<Rigidbody> ();
		game.gaspoint.SetActive (true);
		Host.Enter (game.car, game.gaspoint);
		Assert.True (body.isKinematic);
		Assert.True (game.refuel.activeSelf);
		Assert.False (game.controls.activeSelf);
		// The gauge fills between 12.4 and 12.6 seconds, and only then are the controls restored
		// and the car released.
		Host.Run (12.4f);
		Assert.True (game.wash.refuel.fillAmount < 1f);
		Assert.False (game.controls.activeSelf);
		Host.Run (0.2f);
		Assert.Equal (1f, game.wash.refuel.fillAmount);
		Assert.True (game.controls.activeSelf);
		Assert.False (game.refuel.activeSelf);
		Assert.False (body.isKinematic);
		// The full gauge holds past 1.2 seconds, then by 1.5 it resets to zero and the checkpoint
		// index moves from 0 to 1, leaving only the second checkpoint active.
		Host.Run (1.2f);
		Assert.Equal (1f, game.wash.refuel.fillAmount);
		Assert.Equal (0, CheckpointController.currentcheckpoint);
		Host.Run (0.3f);
		Assert.Equal (0f, game.wash.refuel.fillAmount);
		Assert.Equal (1, CheckpointController.currentcheckpoint);
		Assert.Equal (new[] { false, true, false }, System.Array.ConvertAll (game.checkpoints, c => c.activeSelf));
	}

	[Fact]
	public void CheckpointChainTurnsOnTheNext ()
	{
		Gameplay game = Level (1);
		// Other traffic entering leaves the checkpoint on; the car clears it and turns on the next
		// one.
		Host.Enter (game.otherTraffic, game.checkpoints [0]);
		Assert.True (game.checkpoints [0].activeSelf);
		Host.Enter (game.car, game.checkpoints [0]);
		Assert.False (game.checkpoints [0].activeSelf);
		Assert.True (game.checkpoints [1].activeSelf);
	}

	[Fact]
	public void PlayerAtTheFinishCompletesTheLevel ()
	{
		Gameplay game = Level (1);
		// The finish ignores traffic; the car completes the level, hides the controls and disables
		// the camera follow component.
		Host.Enter (game.otherTraffic, game.finish);
		Assert.False (game.levelComplete.activeSelf);
		Host.Enter (game.car, game.finish);
		Assert.True (game.levelComplete.activeSelf);
		Assert.False (game.controls.activeSelf);
		Assert.False (game.mainCamera.GetComponent<RCC_Camera> ().enabled);
	}

	[Fact]
	public void MessageShowsForFiveSeconds ()
	{
		Gameplay game = Level (1);
		// The trigger disables its own collider, so it cannot fire again, and the panel closes
		// between 4.9 and 5.1 seconds.
		Host.Enter (game.car, game.message);
		Assert.True (game.messagePanel.activeSelf);
		Assert.False (game.message.GetComponent<BoxCollider> ().enabled);
		Host.Run (4.9f);
		Assert.True (game.messagePanel.activeSelf);
		Host.Run (0.2f);
		Assert.False (game.messagePanel.activeSelf);
	}

	[Fact]
	public void TrafficStopsForThePlayerAndRestartsInTwoSteps ()
	{
		Gameplay game = Level (1);
		SWS.splineMove move = game.traffic.GetComponent<SWS.splineMove> ();
		// The car in the sensor stops the traffic and plays the sensor's sound; after exit the
		// speed returns in two steps, 2 after three seconds and 5 after three more.
		Host.Enter (game.car, game.sensor);
		Assert.Equal (0f, move.speed);
		Assert.True (game.sensor.GetComponent<AudioSource> ().isPlaying);
		Host.Exit (game.car, game.sensor);
		Host.Run (3.1f);
		Assert.Equal (2f, move.speed);
		Host.Run (3f);
		Assert.Equal (5f, move.speed);
	}

	[Fact]
	public void TrafficStaysStoppedWhileSomethingStays ()
	{
		Gameplay game = Level (1);
		SWS.splineMove move = game.traffic.GetComponent<SWS.splineMove> ();
		// Other traffic also stops the mover, but the sound does not play.
		Host.Enter (game.otherTraffic, game.sensor);
		Assert.Equal (0f, move.speed);
		Assert.False (game.sensor.GetComponent<AudioSource> ().isPlaying);
		// The restart begins once the other object leaves even though the car is inside; a Stay
		// from the car then drops the speed back to zero.
		Host.Enter (game.car, game.sensor);
		Host.Exit (game.otherTraffic, game.sensor);
		Host.Run (3.1f);
		Assert.Equal (2f, move.speed);
		Host.Stay (game.car, game.sensor);
		Assert.Equal (0f, move.speed);
	}
}
