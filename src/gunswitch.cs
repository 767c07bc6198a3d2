/*
 * Starts with gun1 shown and gun2 hidden, and draws a button labelled gun.
 */
using UnityEngine;

public class gunswitch : MonoBehaviour {
	public GameObject gun1,gun2;
	
	void Start () {
		gun2.SetActive(false);
		gun1.SetActive(true);
		
	}
	
	void Update () {
	
	}
	
	void OnGUI()
	{
		if (GUI.Button(new Rect(Screen.width * 0.2f  , Screen.height * 0.2f, Screen.width * 0.2f, Screen.height * 0.3f), "gun")) {
				
		}
	}
}
