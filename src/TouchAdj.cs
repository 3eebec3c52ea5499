/*
 * At start, sets the shared remSpeed touch multiplier from screen DPI. Denser screens get smaller
 * factors: for example, 450 dpi gives 0.70, and an unknown DPI, reported as 0, falls through to
 * 1.18.
 */
using UnityEngine;

public class TouchAdj : MonoBehaviour
{
	public static float remSpeed = 0;
	void Start ()
	{
		float dpi = Screen.dpi;

		if(dpi > 800)
		{
			remSpeed = 0.30f;
		}
		else if(dpi > 700 && dpi <= 800)
		{
			remSpeed = 0.40f;
		}
		else if(dpi > 600 && dpi <= 700)
		{
			remSpeed = 0.50f;
		}
		else if(dpi > 500 && dpi <= 600)
		{
			remSpeed = 0.60f;
		}
		else if(dpi > 400 && dpi <= 500)
		{
			remSpeed = 0.70f;
		}
		else if(dpi > 300 && dpi <= 400)
		{
			remSpeed = 0.90f;
		}
		else if(dpi > 250 && dpi <= 300)
		{
			remSpeed = 1.07f;
		}
		else if(dpi > 200 && dpi <= 250)
		{
			remSpeed = 1.12f;
		}
		else
		{
			remSpeed = 1.18f;
		}
	}

}
