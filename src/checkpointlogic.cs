/*
 * When a Player-tagged collider enters, activates the next checkpoint and deactivates this one, so
 * checkpoints chain in order.
 */
using UnityEngine;

public class checkpointlogic : MonoBehaviour
{
	public GameObject next;

	void Start ()
	{
	
	}

	void Update ()
	{
	
	}
	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.tag == "Player") {
			next.SetActive (true);
			gameObject.SetActive (false);
		}


	}

}
