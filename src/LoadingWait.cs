/*
 * Runs a timed loading screen: three seconds after the object is enabled, its Animator is turned
 * on, and on the next frame it swaps itself out for the car-selection object.
 */
using System.Collections;

using UnityEngine;

public class LoadingWait : MonoBehaviour
{
    private bool playing;
    public GameObject CarSelection;

    private void Start()
    {

    }
    private void OnEnable()
    {
        StartCoroutine(Wait());
        // This line runs after StartCoroutine without conflict, because Wait yields before it sets
        // playing.
        playing = false;
    }
    private void Update()
    {
        if(playing)
        {
            CarSelection.SetActive(true);
            transform.gameObject.SetActive(false);
        }
    }
    public IEnumerator Wait()
    {
        yield return new WaitForSeconds(3f);
        playing = true;
        transform.GetComponent<Animator>().enabled = true;
    }

}
