/*
 * The static flags are the only link from the shot to the statusN scripts. Update raises isfires
 * on every frame Fire1 is held, and raises one isdieN for each status script found on the object
 * it hits. Nothing in this class lowers any of them, so a flag once set stays set until other code
 * resets it.
 */
using UnityEngine;

/// <summary>
/// The player's gun: Fire1 sets isfires, which animationgun turns into the reload clip, and casts a
/// ray forward; the enemy it hits dies through the isdieN flag that its statusN script reads.
/// </summary>
public class MSPFps : MonoBehaviour {
	public static bool isfires=false;
	public static bool isdie1=false;
	public static bool isdie2=false;
	public static bool isdie3=false;
	public static bool isdie4=false;
	public static bool isdie5=false;
	public static bool isdie6=false;
	public static bool isdie7=false;
	public static bool isdie8=false;
	public static bool isdie9=false;
	public static bool isdie10=false;
	public static bool isdie11=false;
	public static bool isdie12=false;
	public static bool isdie13=false;
	public static bool isdie14=false;
	public static bool isdie15=false;
	public static bool isdie16=false;
	public static bool isdie17=false;
	public static bool isdie18=false;
	public static bool isdie19=false;
	public static bool isdie20=false;
	public static bool isdie21=false;

	void Update () {
		// GetButton is true on every frame the button is down, so holding fire casts a new ray
		// each frame, not once per press.
		if(Input.GetButton("Fire1"))
		{
			isfires=true;
			RaycastHit hit;
			// Only the nearest collider along the ray counts, and a miss still leaves isfires set.
			if(Physics.Raycast(transform.position, transform.forward, out hit))
			{
				GameObject enemy=hit.collider.gameObject;
				// Each check is independent: a zombie built with status7 raises isdie7, and an
				// object with no status script raises nothing.
				if(enemy.GetComponent<status1>()) isdie1=true;
				if(enemy.GetComponent<status2>()) isdie2=true;
				if(enemy.GetComponent<status3>()) isdie3=true;
				if(enemy.GetComponent<status4>()) isdie4=true;
				if(enemy.GetComponent<status5>()) isdie5=true;
				if(enemy.GetComponent<status6>()) isdie6=true;
				if(enemy.GetComponent<status7>()) isdie7=true;
				if(enemy.GetComponent<status8>()) isdie8=true;
				if(enemy.GetComponent<status9>()) isdie9=true;
				if(enemy.GetComponent<status10>()) isdie10=true;
				if(enemy.GetComponent<status11>()) isdie11=true;
				if(enemy.GetComponent<status12>()) isdie12=true;
				if(enemy.GetComponent<status13>()) isdie13=true;
				if(enemy.GetComponent<status14>()) isdie14=true;
				if(enemy.GetComponent<status15>()) isdie15=true;
				if(enemy.GetComponent<status16>()) isdie16=true;
				if(enemy.GetComponent<status17>()) isdie17=true;
				if(enemy.GetComponent<status18>()) isdie18=true;
				if(enemy.GetComponent<status19>()) isdie19=true;
				if(enemy.GetComponent<status20>()) isdie20=true;
				if(enemy.GetComponent<status21>()) isdie21=true;
			}
		}
	}
}
