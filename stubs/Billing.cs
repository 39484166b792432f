// Plain stand-in for the store's billing service: nothing is ever bought here, so restoring purchases
// answers that nothing was bought. Only a test's own call (MarkBought) may mark a product bought.
using System.Collections.Generic;

public static class UM_InAppPurchaseManager
{
	static readonly List<string> bought = new List<string>();

	public static void MarkBought(string productId)
	{
		bought.Add(productId);
	}

	/// <summary>The products this player has bought.</summary>
	public static string[] RestorePurchases()
	{
		return bought.ToArray();
	}
}
