/*
 * Shows the level-clear panel for the second level once zombieCollection has no CapsuleCollider
 * left. It offers replay or scene 5 and writes "level2cleared", which SelectLevel checks to unlock
 * level 3. Unlike playerfire2, it writes the flag after the buttons, and goToNext1 is only reset
 * in Start, never set.
 */
using UnityEngine;

public class playerfire3 : MonoBehaviour {
public GameObject zombieCollection;
public Texture levelClear;
	
	public static bool isLevel2Cleared = false;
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
			Debug.Log("level 1 comleted");
			Debug.Log("Equal Zero");
		
			GUI.DrawTexture(new Rect(SW*0.25f, SH*0.2f, SW*0.5f, SH*0.55f), levelClear);
			// The rects take x from SW but width from SH. On 1280x720 the replay button sits at x
			// 409.6, y 316.8, 216 wide and 86.4 high, and the next button at x 640.
			if (GUI.Button(new Rect(SW*0.32f,SH*0.44f,SH*0.3f,SH*0.12f),string.Empty,gameCleardSkin.customStyles[1])) {
				
				Application.LoadLevel(Application.loadedLevel);
				AdmobVNTIS_Interstitial._showInterstitialImmediately();
				
			}
			
			if (GUI.Button(new Rect(SW*0.5f,SH*0.44f,SH*0.3f,SH*0.12f),string.Empty,gameCleardSkin.customStyles[0])) {
				
				// Scene 5 is the one SelectLevel's level 3 button loads.
				Application.LoadLevel(5);
				AdmobVNTIS_Interstitial._showInterstitialImmediately();
				
			}
			
			PlayerPrefs.SetString("level2cleared","true");
			PlayerPrefs.Save();
			
			Debug.Log("level 1 comleted");
			zombieCollectionActive++;
		}
		// isLevel2 becomes true on every pass whether or not the level is cleared, so it reads
		// false only between Start and the first GUI event.
		isLevel2 = true;
	}
}
