// Plain stand-in for the store's billing service: nothing is ever bought here, so restoring purchases
// answers that nothing was bought. Only a test's own call (MarkBought) may mark a product bought, and
// only for the game it was marked in: the host clears the list when it starts a game.
using System.Collections.Generic;

public static class UM_InAppPurchaseManager
{
	static readonly List<string> bought = new List<string>();

	public static void MarkBought(string productId)
	{
		bought.Add(productId);
	}

	public static void Clear()
	{
		bought.Clear();
	}

	/// <summary>The products this player has bought.</summary>
	public static string[] RestorePurchases()
	{
		return bought.ToArray();
	}
}
