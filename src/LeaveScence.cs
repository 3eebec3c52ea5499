/*
 * On start, sets GameController.firstState to true, waits one second, then loads the scene at
 * build index 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LeaveScence : MonoBehaviour
{
	// Use this for initialization
	void Start ()      
	{
		StartCoroutine (Leave ());   
	}

    IEnumerator Leave()
    {       
        GameController.firstState = true;

        yield return new WaitForSeconds(1);
        Application.LoadLevel(1);

    }

}
