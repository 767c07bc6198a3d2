// Stand-in for the Unity Ads helper that the scripts call: no ad is shown, the call prints one
// line with what was asked.
using UnityEngine;

public class UnityAdsHelper
{
	public static void ShowAd(string zone)
	{
		Debug.Log("ads: UnityAdsHelper.ShowAd " + zone);
	}
}
