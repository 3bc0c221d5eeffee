// Stand-in for allAds, the game's layer over its ad networks (AdMob, Chartboost, Unity Ads, Leadbolt,
// AppLovin). No ad service is here: each call shows no ad and returns.
public static class allAds
{
	public static void adMobInt()
	{
	}

	public static void chartboostAdsInter()
	{
	}

	public static void unityAds()
	{
	}

	public static void leadboltAds()
	{
	}

	public static void appLovinAd()
	{
	}
}
