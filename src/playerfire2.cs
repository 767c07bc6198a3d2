/*
 * Shows the level-clear panel for the first level once zombieCollection has no CapsuleCollider
 * left. It records "level1cleared" in PlayerPrefs, which SelectLevel reads to unlock level 2.
 * Start resets the static flags goToNext1 and isLevel2, and OnGUI sets them again. OnGUI runs on
 * every GUI event, so the save, logs and counter repeat on each pass while the level stays clear.
 */
using UnityEngine;

public class playerfire2 : MonoBehaviour {
public GameObject zombieCollection;
	
	public static bool isLevel2Cleared = false;
public Texture levelClear;
	public int zombieCollectionActive;
public static bool isLevel2;

public static bool goToNext1;
public GUISkin gameCleardSkin;
private float SW = Screen.width;
private float SH = Screen.height;


void onModuleFailedEvent()
	{
		
		loadDisplayAd ();
	}
	void loadDisplayAd()
	{
	}

	void Start () {
	goToNext1 = false;
		isLevel2 = false;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI() {
   GUI.skin = gameCleardSkin;
		if (zombieCollection.GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0 ) {
			PlayerPrefs.SetString("level1cleared","true");
			PlayerPrefs.Save();

			Debug.Log("level 1 comleted");
			Debug.Log("Equal Zero");
		goToNext1 = true;

			GUI.DrawTexture(new Rect(SW*0.25f, SH*0.2f, SW*0.5f, SH*0.55f), levelClear);
			// Replay reloads the current scene. Next loads scene 4, the same index SelectLevel
			// gives level 2.
			if (GUI.Button(new Rect(SW*0.32f,SH*0.44f,SH*0.3f,SH*0.12f),string.Empty,gameCleardSkin.customStyles[1])) {
				
				Application.LoadLevel(Application.loadedLevel);
				AdmobVNTIS_Interstitial._showInterstitialImmediately();
				
			}
			
			if (GUI.Button(new Rect(SW*0.5f,SH*0.44f,SH*0.3f,SH*0.12f),string.Empty,gameCleardSkin.customStyles[0])) {
				
				
				Application.LoadLevel(4);
								AdmobVNTIS_Interstitial._showInterstitialImmediately();
				
			}


			// This counts OnGUI passes spent in the cleared state, not zombies.
			zombieCollectionActive++;
		}
		isLevel2 = true;
	}
}
