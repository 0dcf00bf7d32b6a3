// Stand-ins for the two ad services that the levels call: no ad is shown here, each call writes one line.
using System;

public static class TeldetixAli
{
	public enum TeldetixAdPostion { BottomCenter }

	public static void ShowAddBanner (TeldetixAdPostion position) => Console.WriteLine ("Ad banner: " + position);
	public static void ShowInterstitial () => Console.WriteLine ("Ad interstitial");
}

public static class DorbeVan
{
	public static void ShowInterstitial () => Console.WriteLine ("Ad interstitial");
}
