/*
 * Edits the color of the object's Renderer material or, failing that, its Light. Slider callbacks
 * each set one channel, and a pointer click assigns a random opaque color.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class ChangeColor : MonoBehaviour, IPointerClickHandler
{
	void OnEnable()
	{
	}
	
	public void SetRed(float value)
	{   
		OnValueChanged(value, 0);
	}
	
	public void SetGreen(float value)
	{  
		OnValueChanged(value, 1);
	}
	
	public void SetBlue(float value)
	{  
		OnValueChanged(value, 2);
	}
	
    /// <summary>
    /// Reads the current color, overwrites one component and writes it back. The Renderer takes
    /// priority over the Light, and with neither component the change is lost.
    /// </summary>
    public void OnValueChanged(float value, int channel)
	{
		Color tempColor = Color.white;
		if(GetComponent<Renderer>() != null) //neu co renderer
		{
			tempColor = GetComponent<Renderer>().material.color;     
		}
		else if(GetComponent<Light>() != null)
		{
			tempColor = GetComponent<Light>().color;
		}
		
		// The channel indexes Color as 0 red, 1 green, 2 blue and 3 alpha, and any other index
		// throws. For example, SetGreen(0.5) on white gives (1, 0.5, 1, 1).
		tempColor[channel] = value;
		
		if(GetComponent<Renderer>() != null)
		{
			GetComponent<Renderer>().material.color = tempColor;
		}
		else if(GetComponent<Light>() != null)
		{
			GetComponent<Light>().color = tempColor;
		}
    } 
	
   public void OnPointerClick(PointerEventData data)    
	{
		if(GetComponent<Renderer>() != null)
		{
			GetComponent<Renderer>().material.color  = new Color(UnityEngine.Random.value, UnityEngine.Random.value, UnityEngine.Random.value, 1.0f);
		}
		else if(GetComponent<Light>() != null)
		{
			GetComponent<Light>().color  = new Color(UnityEngine.Random.value, UnityEngine.Random.value, UnityEngine.Random.value, 1.0f);   
		}
	}
}
