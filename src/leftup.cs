/*
 * Raises uplifts 0.03 units per frame along its local y axis, so its speed follows the frame rate.
 */
using UnityEngine;

public class leftup : MonoBehaviour
{
public GameObject uplifts;
	void Start ()
	{
	
	}
	
	void Update ()
	{
		uplifts.transform.Translate (0, 0.03f, 0);
	}
}
