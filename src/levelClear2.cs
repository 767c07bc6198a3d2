/*
 * Shows a level-cleared panel once no active CapsuleCollider remains under zombieCollection,
 * rechecked on each OnGUI call. While shown it unpauses, disables the timer, raises the static
 * isLevelCleared flag and saves level3cleared; one button reloads the current scene, the other
 * loads scene index 6, and both then request an interstitial.
 */
using UnityEngine;

public class levelClear2 : MonoBehaviour
{
	public GameObject zombieCollection;
	public Texture levelClear;
	public TimerClass times;
	public int zombieCollectionActive;
	
	public GUISkin gameCleardSkin;
	private float SW = Screen.width;
	private float SH = Screen.height;
	
	public bool checkTime = true;
	public static bool isLevelCleared = false;
	
	void onModuleFailedEvent()
	{
		loadDisplayAd();
		
	}
	
	
	void loadDisplayAd()
	{
	}
	// Use this for initialization
	void Start()
	{		
	}
	
	// Update is called once per frame
	void Update()
	{
	}
	
	
	void OnGUI()
	{
		GUI.skin = gameCleardSkin;
		// The Type overload of GetComponentsInChildren skips inactive objects, so a zombie whose
		// object is deactivated no longer counts toward the total.
		if(zombieCollection.GetComponentsInChildren(typeof(CapsuleCollider)).Length==0)
		{
			GamePlay.isPause = false;
			times.enabled=false;
			isLevelCleared = true;
			if(checkTime)
			{
				
				checkTime = false;
			}
			
			print("Equal Zero");
			GUI.DrawTexture(new Rect(SW*0.25f,SH*0.2f,SW*0.5f,SH*0.55f), levelClear);
			
			if(GUI.Button(new Rect(SW*0.32f, SH*0.44f, SH*0.3f, SH*0.12f), "",gameCleardSkin.customStyles[1]))
			{
				Application.LoadLevel(Application.loadedLevel);
				AdmobMIRETRA_Interstitial._showInterstitialImmediately();		
			}
			
			if(GUI.Button(new Rect(SW*0.5f, SH*0.44f, SH*0.3f, SH*0.12f), "",gameCleardSkin.customStyles[0]))
			{
				Application.LoadLevel(6);
				AdmobMIRETRA_Interstitial._showInterstitialImmediately();
			}	
			
			// OnGUI can run several times a frame, so this save and the counter below repeat for
			// as long as the panel stays up.
			PlayerPrefs.SetString("level3cleared","true");
			PlayerPrefs.Save();
		
			print("level 1 comleted");
			zombieCollectionActive++;
		}
	}
		
		
}
