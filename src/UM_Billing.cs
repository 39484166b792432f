using UnityEngine;

/// <summary>
/// Store purchases. Restore brings back what this player bought before: the ad removal.
/// </summary>
public class UM_Billing : MonoBehaviour {

	public static UM_Billing me;
	public const string AD_Remove_ID = "ad_remove";

	public void Awake()
	{
		me = this;
	}

	public void Restore()
	{
		foreach (string productId in UM_InAppPurchaseManager.RestorePurchases())
		{
			if (productId == AD_Remove_ID)
			{
				GaCaData.AD_Remove = 1;
				PlayerPrefs.SetInt("AD_Remove", 1);
			}
		}
	}
}
