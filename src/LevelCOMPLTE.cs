/*
 * When a Player-tagged collider enters, shows the level-complete object, hides the controls, makes
 * this Rigidbody kinematic and disables the RCC_Camera on the MainCamera object.
 */
using UnityEngine;

public class LevelCOMPLTE : MonoBehaviour
{
    public GameObject levelcomplete;
    public GameObject controls;

	void Start ()
	{
	
	}

	void Update ()
	{
	
	}





    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {

            levelcomplete.SetActive(true);
            controls.SetActive(false);
            GetComponent<Rigidbody>().isKinematic = true;
            GameObject.FindGameObjectWithTag("MainCamera").transform.GetComponent<RCC_Camera>().enabled = false;
         
        }
    }





}
