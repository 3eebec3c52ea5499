/*
 * Forces the global audio volume to zero every frame while enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class Turnoffsound : MonoBehaviour
{
	void Update ()
	{
		AudioListener.volume = 0.0f;
	}
}
