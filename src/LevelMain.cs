/*
 * Setlevelnumber sets no number; it loads the MainMenu scene.
 */
using UnityEngine;

public class LevelMain : MonoBehaviour
{
	
	
	
	void Start ()
	{
		
	}
	
	void Update ()
	{
		
	}
	
	
	public void Setlevelnumber ()
	{
		Application.LoadLevel("MainMenu");
	}
}
