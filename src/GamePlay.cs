using UnityEngine;

/// <summary>
/// The level's HUD: shows the player's health and a pause button. While isPause is set, marin stops
/// time; resuming sets the normal speed back.
/// </summary>
public class GamePlay : MonoBehaviour {
	public static bool isPause=false;
	public static float playerHealth=100;

	// Every level starts at full health.
	void Start () {
		playerHealth=100;
	}

	void OnGUI()
	{
		GUI.Label(new Rect(Screen.width*0.01f, Screen.height*0.02f, Screen.width*0.2f, Screen.height*0.08f), "Health: "+playerHealth);

		if (GUI.Button(new Rect(Screen.width*0.85f, Screen.height*0.02f, Screen.width*0.12f, Screen.height*0.1f), isPause ? "Resume" : "Pause"))
		{
			isPause=!isPause;
			if(!isPause)
				Time.timeScale=1;
		}
	}
}
