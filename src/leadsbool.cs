/*
 * Caches and starts AppTracker on launch, then offers one button that loads scene 1 and the inapp
 * module.
 */
using UnityEngine;

public class leadsbool : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
		AppTrackerAndroid.loadModuleToCache("inapp");
		
		Screen.orientation = ScreenOrientation.AutoRotation;

		AppTrackerAndroid.startSession("YOUR_APPTRACKER_API_KEY");
		

	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnGUI ()
	{
		

		
		// Position and size are each 20% of screen width and height.
		if (GUI.Button(new Rect((Screen.width * 0.2f), (Screen.height * 0.2f), (Screen.width * 0.2f), (Screen.height * 0.2f)), "leadbolt"))
		{ 
			
			Application.LoadLevel(1);	
			AppTrackerAndroid.loadModule ("inapp");
		}
		
		
}
}
