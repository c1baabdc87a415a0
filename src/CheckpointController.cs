using UnityEngine;

/// <summary>
/// Shows the level's current checkpoint and hides the others. The count is static, so Start resets it
/// for a reloaded scene; CarWash.gpark moves it on.
/// </summary>
public class CheckpointController : MonoBehaviour
{
	public static int currentcheckpoint;
	public GameObject[] checkpoints;

	void Start ()
	{
		currentcheckpoint = 0;
		updatecheckpoint ();
	}

	public void updatecheckpoint ()
	{
		for (int i = 0; i < checkpoints.Length; i++) {
			checkpoints [i].SetActive (i == currentcheckpoint);
		}
	}
}
