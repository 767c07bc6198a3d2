/*
 * Runs a timed sequence: horse1 and cam1 at start, horse2 and cam2 after five seconds, then cam3
 * replaces cam2.
 */
using UnityEngine;
using System.Collections;

public class onoff : MonoBehaviour 
{
	public GameObject horse1,horse2;
	public GameObject cam1,cam2,cam3;

	void Start () {
		cam1.SetActive(true);
		cam2.SetActive(false);
		horse2.SetActive(false);
		horse1.SetActive(true);
		cam3.SetActive(false);
		StartCoroutine(waits());
	}
	
	void Update () {
	
	}

	IEnumerator waits()
	{
		yield return new WaitForSeconds(5.0f);
		horse2.SetActive(true);
		horse1.SetActive(false);
		cam2.SetActive(true);
		cam1.SetActive(false);
		// This wait begins after the swap, so cam3 appears ten seconds after Start.
		yield return new WaitForSeconds(5.0f);
		cam2.SetActive(false);
		cam3.SetActive(true);
	}
}
