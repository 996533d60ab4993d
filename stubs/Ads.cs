// Stand-ins for the Chartboost and MoPub ad SDKs, not the services: each call prints the ad that
// would be cached, shown or removed.
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation GameOver = new CBLocation("Game Over");
		readonly string place;

		CBLocation(string place) { this.place = place; }
		public override string ToString() { return place; }
	}

	public static class Chartboost
	{
		public static void cacheInterstitial(CBLocation location) { Engine.Say("ad: interstitial cached for " + location); }
		public static void showInterstitial(CBLocation location) { Engine.Say("ad: interstitial shown at " + location); }
	}
}

public enum MoPubAdPlacement { MoPubAdPlacementBottom }

public static class MoPubAndroid
{
	public static void createBanner(string adUnitId, MoPubAdPlacement position) { Engine.Say("ad: banner " + adUnitId + " at " + position); }
	public static void destroyBanner() { Engine.Say("ad: banner removed"); }
}
