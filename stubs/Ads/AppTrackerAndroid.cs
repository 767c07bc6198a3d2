// Stand-in for the AppTracker ad SDK that the scripts call: no ad is shown, each call prints one
// line with what was asked.
using UnityEngine;

public class AppTrackerAndroid
{
	public static void startSession(string apiKey)
	{
		Debug.Log("ads: AppTrackerAndroid.startSession " + apiKey);
	}

	public static void loadModuleToCache(string location)
	{
		Debug.Log("ads: AppTrackerAndroid.loadModuleToCache " + location);
	}

	public static void loadModule(string location)
	{
		Debug.Log("ads: AppTrackerAndroid.loadModule " + location);
	}
}
