/*
 * Sets its renderer's material color to fully transparent black every frame.
 */
using UnityEngine;

public class transparent : MonoBehaviour
{
	void Start ()
	{

	}
	void Update ()
	{
		transform.GetComponent<Renderer>().material.color = Color.clear;   
	}
}
