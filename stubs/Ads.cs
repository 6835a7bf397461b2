// Plain stand-ins for the two ad services (not their SDKs): each prints one line for each ad it
// is asked to show or hide, and shows nothing.
using System;

public static class DorbeVan
{
	public static void ShowInterstitial()
	{
		Console.WriteLine("Ad: interstitial shown");
	}

	public static void HideAddBanner()
	{
		Console.WriteLine("Ad: banner hidden");
	}

	public static void ShowUnityAd()
	{
		Console.WriteLine("Ad: video ad shown");
	}
}

public static class TeldetixAli
{
	public enum TeldetixAdPostion { bottom_center }

	public static void ShowAddBanner(TeldetixAdPostion position)
	{
		Console.WriteLine("Ad: banner shown at " + position);
	}
}
