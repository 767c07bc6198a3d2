/*
 * Shows a level-select screen with Unity's immediate-mode GUI. On each OnGUI pass it draws the
 * background and title, then one button per level whose unlock flag in PlayerPrefs reads "true",
 * and a locked image otherwise. The flags "level1cleared" and "level2cleared" are written by
 * playerfire2 and playerfire3 when their zombie collection has no capsule colliders left, so
 * progress carries across sessions. Start opens an AppTracker session, Escape loads scene 1, and
 * the back button loads scene 0.
 */
using UnityEngine;
using System.Collections;

public class SelectLevel : MonoBehaviour {
public AudioClip buttonClick;
	public Texture BG;
	public Texture bgs;
	public Texture title;
	public Texture levelTitle;
	public Texture level1;
	public Texture level2;
	public Texture level2Locked;
	public Texture level3Locked;
	public Texture level3;
	public Texture level4;
	public Texture level4Locked;
	public Texture level5;
	public Texture level6;
public GUISkin gamelevelsSkins;
/// <summary>
/// SW and SH are read once, when the component is created. Every button rect below scales from that
/// size, and later rotation under the AutoRotation set in Start does not update them.
/// </summary>
private float SW = Screen.width;
private float SH = Screen.height;

		private const string appID = "YOUR_APPTRACKER_APP_ID";

		
    void Start () {
    
    		AppTrackerAndroid.loadModuleToCache("inapp");

        Screen.orientation =ScreenOrientation.AutoRotation;

        //Initialise the plugin.
			AppTrackerAndroid.startSession(appID);

    }
    /// <summary>
    /// This forwards to loadDisplayAd, whose body is empty, so a module failure has no visible
    /// effect.
    /// </summary>
    void onModuleFailedEvent()
	{
		loadDisplayAd ();
	}
	void loadDisplayAd()
	{
	}

    //-------------------------------------------
	// Unity Update function
	//-------------------------------------------
	void Update () 
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
						Application.LoadLevel (1);
				}
    
	}

	
    //-------------------------------------------
	// Render Unity GUI page
	//-------------------------------------------	
	
	void OnGUI () 
	{
	
        GUI.DrawTexture(new Rect( 0, 0, Screen.width, Screen.height), bgs);
        GUI.skin = gamelevelsSkins;
        
        
        
       // The back button uses SW for x, y and width. On a 1280x720 screen it sits at (8.96, 8.96)
       // and is 89.6 wide and 93.6 high.
       if (GUI.Button(new Rect(SW*0.007f,SW*0.007f,SW*0.07f,SH*0.13f),string.Empty,gamelevelsSkins.customStyles[7])) 
           {

               audio.PlayOneShot(buttonClick,2);
               Application.LoadLevel(0);
        
           }
		GUI.DrawTexture(new Rect( SW*0.18f, SH*0.09f, SW*0.6f, SH*0.2f), levelTitle);
		// Level 1 is never gated. Its scene index is 3; each button loads the level number plus 2,
		// and only levels 2 to 4 show an interstitial.
		if (GUI.Button(new Rect(SW*0.21f, SH*0.37f, SW*0.17f, SH*0.3f),level1, gamelevelsSkins.customStyles[0])) 
		{
			Application.LoadLevel(3);
				 audio.PlayOneShot(buttonClick,2);
				StartCoroutine(Load());
			
		}
		// Only the exact string "true" unlocks the button. Otherwise a locked texture is drawn in
		// the same spot, at 0.23 rather than 0.3 of the screen height.
		if (PlayerPrefs.GetString("level1cleared") == "true") 
		{
		if (GUI.Button(new Rect(SW*0.4f, SH*0.37f, SW*0.17f, SH*0.3f),level2, gamelevelsSkins.customStyles[0])) 
		{
			Application.LoadLevel(4);
				 audio.PlayOneShot(buttonClick,2);
				 	    AdmobVNTIS_Interstitial._showInterstitialImmediately();

				StartCoroutine(Load());
			
		}
		}
		else{

			GUI.DrawTexture(new Rect(SW*0.4f, SH*0.37f, SW*0.17f, SH*0.23f),level2Locked);
		}
		
		// Level 3 loads scene 5 and is gated on "level2cleared", which playerfire3 writes.
		if (PlayerPrefs.GetString("level2cleared") == "true") 
		{
		if (GUI.Button(new Rect(SW*0.58f, SH*0.37f, SW*0.17f, SH*0.3f),level3, gamelevelsSkins.customStyles[0])) 
		{
			Application.LoadLevel(5);
				 audio.PlayOneShot(buttonClick,2);
				 	    AdmobVNTIS_Interstitial._showInterstitialImmediately();
				StartCoroutine(Load());
			
		}
		}
		else{

			GUI.DrawTexture(new Rect(SW*0.58f, SH*0.37f, SW*0.17f, SH*0.23f),level3Locked);
		}
		
		// Level 4 loads scene 6 and is gated on "level3cleared".
		if (PlayerPrefs.GetString("level3cleared") == "true") 
		{
		if (GUI.Button(new Rect(SW*0.21f, SH*0.65f, SW*0.17f, SH*0.3f),level4, gamelevelsSkins.customStyles[0])) 
		{
			Application.LoadLevel(6);
			audio.PlayOneShot(buttonClick,2);
				 AdmobVNTIS_Interstitial._showInterstitialImmediately();
			StartCoroutine(Load());
			
		}
		}
		else{

			GUI.DrawTexture(new Rect(SW*0.21f, SH*0.65f, SW*0.17f, SH*0.23f),level4Locked);
		}
		
		
		// Levels 5 and 6 are drawn as plain textures with no button, so this screen cannot select
		// them.
		GUI.DrawTexture(new Rect(SW*0.4f, SH*0.65f, SW*0.17f, SH*0.23f),level5);
		GUI.DrawTexture(new Rect(SW*0.58f, SH*0.65f, SW*0.17f, SH*0.23f),level6);
		
    }
    
    /// <summary>
    /// Load sets the large Android activity indicator style, then yields a zero-second wait, so it
    /// finishes on a later frame.
    /// </summary>
    IEnumerator  Load()
		{
			Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
			
			yield return new WaitForSeconds(0.0f);
			
		}
    
    
    }
