/*
 * When the player enters this trigger, shows a panel for five seconds and turns off the
 * BoxCollider on control.
 */
using System.Collections;

using UnityEngine;
using UnityEngine.UI;

public class Message : MonoBehaviour
{
	public GameObject panel;
	public GameObject control;

	private void Start()
	{

	}
	private void Update()
	{

    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            StartCoroutine(gogas());
            control.GetComponent<BoxCollider>().enabled = false;
        }
    }
    private IEnumerator gogas()
    {
        panel.SetActive(true);
        // Deactivating this object during the wait stops the coroutine, so the panel stays shown.
        yield return new WaitForSeconds(5f);
        panel.SetActive(false);

    }
}
