// Stand-in for an AdMob interstitial plug-in that the scripts call: no ad is shown, the call
// prints one line with what was asked.
using UnityEngine;

public class AdmobVNTIS_Interstitial
{
	public static void _showInterstitialImmediately()
	{
		Debug.Log("ads: AdmobVNTIS_Interstitial._showInterstitialImmediately");
	}
}
