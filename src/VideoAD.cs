using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Video ads for the actions 1 to 3: Unity Ads, and AppLovin for action 2.
/// </summary>
public class VideoAD : MonoBehaviour {

	public static VideoAD me;

	public void Awake()
	{
		me = this;
	}

	public bool isPossible()
	{
		return Advertisement.IsReady();
	}

	public void ShowAD()
	{
		Advertisement.Show();
	}

	public void ShowAD_Applovin()
	{
		AppLovin.ShowRewardedInterstitial();
	}
}
