// Stand-ins for the appnext and Chartboost Android ad SDKs: ad services are not rebuilt, so each
// call only prints what it was asked to show.
using UnityEngine;

public static class appnextAndroid
{
	public static void showPopupInActivity(string placementId) => Engine.Print($"ad: appnext popup {placementId}");
}

public static class ChartboostAndroid
{
	public static void init(string appId, string appSignature, bool shouldRequestInterstitialsInFirstSession) =>
		Engine.Print($"ad: Chartboost init {appId}");

	public static void showInterstitial(string location) => Engine.Print("ad: Chartboost interstitial");
}
