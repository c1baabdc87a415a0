/*
 * Halts the parent vehicle's spline movement while a trailer, player or traffic object is inside
 * this trigger, and honks only when a trailer or player enters. After they leave, it moves off
 * slowly and then at full pace.
 */
using System.Collections;

using UnityEngine;
using SWS;

public class NewTraffic : MonoBehaviour
{
    public AudioSource hornSound;

    private void Start()
    {

    }

    private void Update()
    {

    }
    private void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.tag == "Trailer" || collider.gameObject.tag == "Player")
        {
            gameObject.transform.parent.GetComponent<splineMove>().ChangeSpeed(0f);
            hornSound.Play();
        }
        else if (collider.gameObject.tag == "Traffic")
        {
            gameObject.transform.parent.GetComponent<splineMove>().ChangeSpeed(0f);
        }
    }

    /// <summary>
    /// Sets zero speed on every physics step, so a restart coroutine from an earlier exit cannot
    /// move the vehicle while another object remains inside.
    /// </summary>
    private void OnTriggerStay(Collider collider)
    {
        if (collider.gameObject.tag == "Trailer" || collider.gameObject.tag == "Player")
        {
            gameObject.transform.parent.GetComponent<splineMove>().ChangeSpeed(0f);
        }
        else if (collider.gameObject.tag == "Traffic")
        {
            gameObject.transform.parent.GetComponent<splineMove>().ChangeSpeed(0f);
        }
    }

    private void OnTriggerExit(Collider collider)
    {
        if (collider.gameObject.tag == "Trailer" || collider.gameObject.tag == "Traffic" || collider.gameObject.tag == "Player")
        {
            StartCoroutine(waittoStartVehicle(collider.gameObject));
        }
    }
    /// <summary>
    /// For an exit at t=0, the speed becomes 2 at t=3 and 5 at t=6, unless OnTriggerStay sets it
    /// back to zero in between.
    /// </summary>
    private IEnumerator waittoStartVehicle(GameObject obj)
    {
        yield return new WaitForSeconds(3);
        gameObject.transform.parent.GetComponent<splineMove>().ChangeSpeed(2f);
        yield return new WaitForSeconds(3f);
        gameObject.transform.parent.GetComponent<splineMove>().ChangeSpeed(5f);
    }
}
