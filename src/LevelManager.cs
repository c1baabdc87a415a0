using UnityEngine;

public class LevelManager : MonoBehaviour {
    public GameObject[] positions;
    public GameObject[] Levels;
    public GameObject[] Cars;
    public GameObject Player1;
    public GameObject[] LockedLevels;
    int CurrentActiveCarIndex;
	// Use this for initialization
	void Start ()
    {
        CurrentActiveCarIndex = PlayerPrefs.GetInt("SelectedVehicle");
        // levelnumber indexes both positions and Levels, so it must be within both arrays.
        Player1.transform.position = positions[LevelSelection.levelnumber].transform.position;
        Player1.transform.rotation = positions[LevelSelection.levelnumber].transform.rotation;
        Levels[LevelSelection.levelnumber].SetActive(true);
        Locker();
    }
	
	// Update is called once per frame
	void Update () {
	}
    
    void Locker()
    {
        // LockedLevels[i] hides when the PlayerPrefs key "Level" + (i+2) is not empty. For example,
        // i = 0 checks "Level2". Of Levels only the selected one stays on. LockedLevels needs at
        // least as many entries as Levels.
        for(int i=0;i<Levels.Length;i++)
        {
            Levels[i].SetActive(i == LevelSelection.levelnumber);
           if (PlayerPrefs.GetString("Level" + (i+2)) == string.Empty)
            {
                LockedLevels[i].SetActive(true);
            }
           if (PlayerPrefs.GetString("Level" + (i+2)) != string.Empty)
            {
                LockedLevels[i].SetActive(false);
            }
            
        }
    }
}
