/*
 * Runs a scripted wash-and-refuel sequence for this car, driven by the trigger volumes it enters.
 * Each trigger switches on the next one: mudpoint turns on soappoint, soappoint turns on
 * waterpoint, and waterpoint turns on gaspoint and cleanpoint, so the car must pass the stations
 * in that order. Coroutines hold the Rigidbody kinematic, change the body material from mud to
 * soap to real, and move the view among cam1, cam2 and cam3. At gaspoint the refuel bar fills in
 * Update, and after a delay the static checkpoint counter is advanced.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using DG.Tweening;

public class CarWash : MonoBehaviour
{
	public GameObject wash_station;
	public Image refuel;
	public Camera cam2;
	public Camera cam1;
	public Camera cam3;
	public float camposition = 10f;
	public GameObject CarBody;
	public Material  mudmaterial;
	public Material realmaterial;
	public Material soapmatrial;
	public GameObject water;
	public GameObject controls;
	public GameObject park;
	public GameObject washsound;
	public bool iswashed;
	public GameObject gowash;
	public GameObject gaspoint;
	bool isrefueling;
	public GameObject waterpoint;
	public GameObject soappoint;
	public GameObject cleanpoint;
	public Transform carpos ;
	public Transform carpos1;
	public GameObject mud;
	bool iswash2;
	void Start()
	{
		iswash2 = false;

			CarBody = GameObject.FindWithTag("body");

				park.SetActive (false);
			// GetComponentInChildren also checks the tagged object itself, so cam1 can be that
			// camera.
			cam1 = GameObject.FindWithTag("MainCamera").GetComponentInChildren<Camera>();
			cam2.enabled = false;
			cam3.enabled = false;


	}

	void Update ()
	{
		// At 0.08 per second the bar goes from 0 to 1 in 12.5 seconds.
		if (isrefueling) {
			refuel.fillAmount += 0.08f * Time.deltaTime;
		}
		// fillAmount is clamped to 0..1, so the exact comparison is reached. This block then
		// repeats every frame until gpark sets the bar back to 0.
		if (refuel.fillAmount == 1) {
			isrefueling = false;
			controls.SetActive (true);
			refuel.gameObject.SetActive (false);
			GetComponent<Rigidbody> ().isKinematic = false;
		}
		// soap sets this flag. A new wash coroutine starts each frame until one finishes its
		// 7-second wait and clears the flag, and each new coroutine moves the car one frame's step
		// forward.
		if (iswashed) {
			StartCoroutine (wash ());
		}
		if (iswash2) {
			StopCoroutine (wait2 ());
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Wash_station_On") {
			wash_station.SetActive (true);
		}
		if (other.gameObject.name == "Wash_station_Off") {
			wash_station.SetActive (false);
		}
		// Mud turns soappoint on, so soap can only come after mud. The mud object is destroyed
		// after 1 second, so mudpoint's collider is turned off after the first pass.
		if (other.gameObject.name == "mudpoint") {
			other.enabled = false;
			mud.SetActive(true);
		soappoint.SetActive (true);
		CarBody.GetComponent<Renderer> ().material = mudmaterial;
		StartCoroutine (gwash ());
			Destroy (mud, 1);
		}
		// Snaps the car to carpos and turns soappoint off, so this stage runs once.
		if (other.gameObject.name == "soappoint") {

			GetComponent<AudioSource> ().enabled = false;
			washsound.SetActive (true);
			waterpoint.SetActive (true);
			controls.SetActive (false);
			gameObject.transform.position = carpos.position;
			gameObject.transform.rotation = carpos.rotation;
			StartCoroutine (soap ());
			soappoint.SetActive (false);

		}
		if (other.gameObject.name == "washpoint") {
		
		}
		// The 6-second rinse in wait leads into gogas, which returns control at carpos1 10 seconds
		// later.
		if (other.gameObject.name == "waterpoint") {
			gaspoint.SetActive (true);
			cleanpoint.SetActive (true);
			StartCoroutine (wait ());
				waterpoint.SetActive (false);
		}
		if (other.gameObject.name == "cleanpoint") {
			cleanpoint.SetActive (false);
		}
		// The Rigidbody stays kinematic until Update sees a full bar.
		if (other.gameObject.name == "gaspoint") {
			gaspoint.SetActive (false);
			refuel.gameObject.SetActive (true);
			isrefueling = true;
			GetComponent<Rigidbody> ().isKinematic = true;
			park.SetActive (true);
			controls.SetActive (false);
			StartCoroutine (gpark ());
		}

	}

	IEnumerator wait()
	{
		// GameObject.Find returns only active objects, so these water sets must be active in the
		// scene.
		GameObject.Find ("water set").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("water set (1)").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("water set (2)").GetComponent<Animator> ().enabled = true;
		controls.SetActive (false);
		GetComponent<Rigidbody> ().isKinematic = true;
		yield return new WaitForSeconds (6f);
		GameObject.Find ("water set").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("water set (1)").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("water set (2)").GetComponent<Animator> ().enabled = false;
		CarBody.GetComponent<Renderer> ().material = realmaterial;
		GetComponent<Rigidbody> ().isKinematic = false;
		StartCoroutine (gogas ());
	}
	IEnumerator wash()
	{
		transform.Translate (Vector3.forward * Time.deltaTime * 2f);

		yield return new WaitForSeconds (7f);

	
			// After 7 seconds the view moves from the soap camera to cam3.
			cam3.enabled = true;
			cam2.enabled = false;
		
		iswashed = false;

	}
	IEnumerator gwash()
	{
		gowash.SetActive (true);
		yield return new WaitForSeconds (5f);
		gowash.SetActive (false);
	}
	IEnumerator gpark()
	{
		// The two waits total 14 seconds, longer than the 12.5-second fill, so the bar is full
		// before it is reset.
		yield return new WaitForSeconds (12f);

		yield return new WaitForSeconds (2f);
		refuel.fillAmount = 0;
		// The static counter is raised before updatecheckpoint runs on the object tagged level.
		CheckpointController.currentcheckpoint++;
		GameObject.FindWithTag ("level").GetComponent<CheckpointController> ().updatecheckpoint ();
	}

	IEnumerator gogas()
	{
		yield return new WaitForSeconds (10f);

		iswash2 =false;
		controls.SetActive (true);
		GetComponent<AudioSource> ().enabled = true;
		washsound.SetActive (false);
		gameObject.transform.position = carpos1.position;
		gameObject.transform.rotation = carpos1.rotation;
		cam3.enabled = false;
		cam1.enabled = true;
	
		yield return new WaitForSeconds (5f);

	}

	IEnumerator soap()
	{
		water.SetActive (true);

			cam1.enabled = false;
			cam2.enabled = true;
		GetComponent<Rigidbody> ().isKinematic = true;
		controls.SetActive (false);
		GameObject.Find ("water set (3)").GetComponent<Animator> ().enabled = true;
		// After 4 seconds the body gets the soap material, and iswashed passes control to Update.
		yield return new WaitForSeconds (4f);
		water.SetActive (false);

		CarBody.GetComponent<Renderer> ().material = soapmatrial;
		GameObject.Find ("water set (3)").GetComponent<Animator> ().enabled = false;

		iswashed = true;
		GetComponent<Rigidbody> ().isKinematic = false;
	}
	IEnumerator wait2()
	{
		transform.Translate (Vector3.forward * Time.deltaTime * 2f);
		yield return new WaitForSeconds (3f);
		controls.SetActive (true);
	
	}



}
