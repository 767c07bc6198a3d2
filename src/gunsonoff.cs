/*
 * Shows a centered image until the screen is first touched, and that touch also enables the timer
 * component. Two buttons on the left edge switch which of the two gun objects is active.
 */
using UnityEngine;
using UnityEngine.UI;

public class gunsonoff : MonoBehaviour {
	public static int counts =0;
	public GameObject gun1,gun2;
	public GUISkin skins;
	public Texture img;
	public TimerClass times;
	public bool isimg=true;

	void Start ()
	{
		times.enabled=false;
		gun1.SetActive(true);
		gun2.SetActive(false);
		counts=status3.counter;
		counts=status9.counter;
	}
	
	void Update () {
		// Any touch enables the timer again. Nothing in this class sets isimg back to true, so the
		// image stays hidden after the first touch.
		if(Input.touchCount>0)
		{
			times.enabled=true;
			isimg=false;
		}
	}

	void OnGUI()
	{
		if(isimg==true)
		{
			// The image covers 22% to 82% of the screen width and 20% to 80% of its height.
			GUI.DrawTexture(new Rect(Screen.width *0.22f , Screen.height *0.2f , Screen.width * 0.6f, Screen.height *0.6f),img);
		}

		// The two buttons are stacked at 20% and 42% of the screen height. Each is 10% wide and
		// 20% tall and uses custom style 2 or 3.
		if (GUI.Button(new Rect(Screen.width * 0.05f  , Screen.height * 0.2f, Screen.width * 0.1f, Screen.height * 0.2f), "", skins.customStyles[2])) {
			gun2.SetActive(true);
			gun1.SetActive(false);
		}
		
		if (GUI.Button(new Rect(Screen.width * 0.05f  , Screen.height * 0.42f, Screen.width * 0.1f, Screen.height * 0.2f), "", skins.customStyles[3])) {
			gun2.SetActive(false);
			gun1.SetActive(true);
		}
	}

}
