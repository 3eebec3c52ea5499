/*
 * Sets Cam1's aspect to the longer side over the shorter side, so a portrait 1080x1920 screen
 * still yields 1.78.
 */
using UnityEngine;

public class Resolution : MonoBehaviour
	{

		public Camera Cam1;
		// Use this for initialization
		void Start ()
		{
			float AspectRatio = (float)Screen.currentResolution.width/Screen.currentResolution.height;
			if(AspectRatio >= 1.0f )
			{
				Cam1.aspect = AspectRatio;
			}
			else
			{
				Cam1.aspect = (float)Screen.currentResolution.height/Screen.currentResolution.width; 
			}	
		}
	}
