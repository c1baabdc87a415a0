/*
 * Stores the chosen level index in a static field, saves the index plus one under the "Level" key,
 * then loads GamePlay.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour
{
    public static int levelnumber ;
    public GameObject panal;



	void Start ()
	{
	
	}

	void Update ()
	{
	
	}
    //Selecting Level Number //
	public void Setlevelnumber (int i)
	{
        panal.SetActive(true);
		levelnumber = i;
		PlayerPrefs.SetString("Level", (i + 1).ToString());
		Application.LoadLevel("GamePlay");

    }
}
