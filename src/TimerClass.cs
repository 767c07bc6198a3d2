using UnityEngine;

/// <summary>
/// The level timer: while enabled it counts the seconds played and shows them in a label.
/// </summary>
public class TimerClass : MonoBehaviour {
	float seconds=0;

	void Update () {
		seconds+=Time.deltaTime;
	}

	void OnGUI()
	{
		GUI.Label(new Rect(Screen.width*0.45f, Screen.height*0.02f, Screen.width*0.1f, Screen.height*0.08f), "Time: "+(int)seconds);
	}
}
