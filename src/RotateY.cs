using UnityEngine;

public class RotateY : MonoBehaviour
{
	// Update is called once per frame
	void Update ()
	{
		// Turns 300 degrees a second about y. Using deltaTime makes this independent of frame
		// rate.
		transform.Rotate (Vector3.up*Time.deltaTime * 300.0f);
	}
}
