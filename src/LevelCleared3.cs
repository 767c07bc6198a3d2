/*
 * Shows a level-cleared screen once no capsule collider remains under zombieCollection, checked on
 * each OnGUI pass. It then stops the timer, sets the static cleared flag, saves the clear to
 * PlayerPrefs, and offers buttons to replay this scene or load scene 5.
 */
using UnityEngine;

public class LevelCleared3 : MonoBehaviour {

	public GameObject zombieCollection;
	public Texture levelClear;
	public TimerClass times;
	public int zombieCollectionActive;
	
	public GUISkin gameCleardSkin;
	
	/// <summary>
	/// Screen size is read once, at creation; rects are fractions of it, so SW 1000 puts the replay
	/// button at x 200, width 200.
	/// </summary>
	float SW = Screen.width;
	float SH = Screen.height;
	public bool checkTime = true;
	public static bool isLevelCleared=false;

    void loadDisplayAd()
    {
       
    }

	void Start () {
		Time.timeScale=1;
	}

	void Update () {
	}

	void OnGUI(){
		GUI.skin = gameCleardSkin;

		// OnGUI runs on every GUI event, so everything below repeats each pass while this holds,
		// including the save and the counter increment.
		if(zombieCollection.GetComponentsInChildren(typeof(CapsuleCollider)).Length ==0 )
		{

            times.enabled = false;
			 GamePlay.isPause=false;
            isLevelCleared = true;
			
			if(checkTime)
			{
                checkTime = false;	
			}

			print("Equal Zero");
			GUI.DrawTexture(new Rect(SW*0.37f,SH*0.20f, SW*0.20f,SH*0.15f),levelClear);
			
			if (GUI.Button(new Rect(SW*0.2f,SH*0.47f, SW*0.2f,SH*0.20f),string.Empty, gameCleardSkin.customStyles[0]))
			{					
				AudioListener.volume = 1;
				Application.LoadLevel(Application.loadedLevel);
			}
			if (GUI.Button(new Rect(SW*0.6f,SH*0.47f, SW*0.2f,SH*0.20f),string.Empty, gameCleardSkin.customStyles[1]))
			{
                Application.LoadLevel(5);
                loadDisplayAd();
			}
			PlayerPrefs.SetString("level3cleared","true");				
			PlayerPrefs.Save();
			print("level 3 comleted");
			zombieCollectionActive=zombieCollectionActive+1;
		}
	}
}
