// Plain stand-ins for the two ad services, Unity Ads and AppLovin: an ad is always ready, and showing one
// returns at once.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static int shown;

		public static bool IsReady()
		{
			return true;
		}

		public static void Show()
		{
			shown++;
		}
	}
}

public static class AppLovin
{
	public static int shown;

	public static void ShowRewardedInterstitial()
	{
		shown++;
	}
}
