/*
 * Sets a random spin at start, with magnitude at most tumble.
 */
using UnityEngine;


public class RandomRotator : MonoBehaviour
{
	public float tumble;

	void Start ()
	{
		GetComponent<Rigidbody>().angularVelocity = Random.insideUnitSphere * tumble;
	}
}
