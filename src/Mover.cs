/*
 * Launches the rigidbody once, at start, along its forward axis at speed.
 */
using UnityEngine;
using UnityEngine.UI;

public class Mover : MonoBehaviour
{

	public float speed;   

	// Use this for initialization
    void Start()      
    {       
		GetComponent<Rigidbody>().velocity = transform.forward*speed;
	}

}
