 /*
  * Loads scene index 1 after forty seconds, or sooner when the SKIP button drawn each GUI pass is
  * pressed, which also plays a click.
  */
 using UnityEngine;
using System.Collections;

public class watersound : MonoBehaviour {
	
	public AudioClip water;
	public AudioClip click;
	
	void Start () {
		StartCoroutine(waits());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter (Collider other){
		print ("yes water");
	}
	
	void OnGUI(){
			// Position and size are screen fractions, so the button scales with resolution.
			if (GUI.Button(new Rect((Screen.width*0.8f), (Screen.height*0.75f), (Screen.width*0.1f), (Screen.height*0.1f)), "SKIP")) {	
     			Application.LoadLevel(1);
				StartCoroutine(Load());
				audio.PlayOneShot(click, 2);
			}
	}
	
	IEnumerator waits(){
		yield return new WaitForSeconds(40);
     	Application.LoadLevel(1);
	}
	
	IEnumerator Load () {
 	Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
	yield return new WaitForSeconds(0);
	}
	
}
