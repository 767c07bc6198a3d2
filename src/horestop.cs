/*
 * Hides the second camera and the idle horse at start. After 38.5 seconds it stops patrolling and
 * swaps the running horse for the idle one. It also draws two styled buttons, and the first one
 * loads scene index 2.
 */
using UnityEngine;
using System.Collections;

public class horestop : MonoBehaviour {

	public PatrolBehavior pt;
	public GameObject cam,cam2;
	public GameObject horseidle,horserun;

	public GUISkin skins;

	public AudioClip buttonClick;

	void Start () {
		cam2.SetActive(false);

		// The coroutine waits before doing anything, so horseidle is hidden before the coroutine
		// shows it again.
		StartCoroutine(waits());
		horseidle.SetActive(false);
	}

	void Update () {
	
	}



	IEnumerator waits()
	{
		yield return new WaitForSeconds(38.5f);
		pt.enabled=false;
		horseidle.SetActive(true);
		horserun.SetActive(false);
	}

	void OnGUI()
	{
		if(GUI.Button(new Rect(Screen.width * 0.14f  , Screen.height * 0.30f, Screen.width * 0.24f, Screen.height * 0.1f), "", skins.customStyles[0])) 
		{
			Application.LoadLevel(2);
			StartCoroutine(Load());
		}

		if(GUI.Button(new Rect(Screen.width * 0.14f  , Screen.height * 0.445f, Screen.width * 0.24f, Screen.height * 0.10f), "", skins.customStyles[0])) 
		{
		}
	}

	IEnumerator Load()
	{
		// Requests the large style for the handheld activity indicator.
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		yield return new WaitForSeconds(0.0f);

	}
	
}
