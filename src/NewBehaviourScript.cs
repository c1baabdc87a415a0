using DG.Tweening;
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour
{
	public GameObject poistion;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Public and parameterless so a UI Button event can bind to it.
    /// </summary>
    public void Camerapos()
    {
       

    }
}
