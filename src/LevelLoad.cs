/*
 * Setlevelnumber sets no number; it loads the LevelSelection scene.
 */
using UnityEngine;

public class LevelLoad : MonoBehaviour
{




	void Start ()
	{
	
	}

	void Update ()
	{
	
	}

	
	public void Setlevelnumber ()
	{
		Application.LoadLevel("LevelSelection");
	}
}
