/*
 * Quit ends the running player; in the editor the call has no effect.
 */
using UnityEngine;
using UnityEngine.UI;

public class ApplicationManager : MonoBehaviour
{
	public void Quit()
	{
		Application.Quit();
	}
}
