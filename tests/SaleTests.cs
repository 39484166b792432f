/*
 * Tests the sale offer that a gift code opens. Stock is seeded before the game loads, so whichever
 * category the offer picks has two copies. Each test then takes gold, takes fame, or lets the
 * countdown run out. Stock maps the offer's category number to the count it sells.
 */
using UnityEngine;
using Xunit;

public class SaleTests : Play
{
	/// <summary>Two free copies of the second level in every category, and artist 0 at work: 4 gold a
	/// second, so each offer is capped at 40,000 gold or 4 fame.</summary>
	Popup_sale OpenSale()
	{
		for (int c = 0; c < 6; c++)
			Saved(string.Format("Personal_Item_Have_Quantity_{0:000}_002", c), 2);
		Saved("Furniture_002_Have_Quantoty", 2);
		Saved("Furniture_Wall_002_Have_Quantoty", 2);
		StartMain();
		// Artist 0 must be working, since the offer's cap follows the earning rate.
		Hire(0);
		OpenOptions();
		Code("중고장터소환");
		return Get<Popup_sale>("Popup_sale");
	}

	int Stock(int category)
	{
		if (category < 6)
			return Main.Personal_Item_Have_Quantoty[category, 2];
		// Categories 0 to 5 are personal items; 6 is furniture, and any other number is wall
		// furniture.
		return category == 6 ? Main.Furniture_Have_Quantoty[2] : Main.Furniture_Wall_Have_Quantoty[2];
	}

	[Fact]
	public void SellingTheFreeStockForGold()
	{
		Popup_sale sale = OpenSale();
		Assert.True(sale.gameObject.activeSelf);
		Assert.Equal("20", sale.time_label.text);
		Assert.Equal(40000m, sale.price);
		Assert.Equal(4m, sale.like);
		Assert.Equal(2, Stock(sale.CategoryNumber));
		decimal gold = Main.Gold;

		Run("tap Popup_sale GetGold");

		Assert.Equal(gold + 40000m, Main.Gold);
		Assert.Equal(0, Stock(sale.CategoryNumber));
		// The default of -1 tells a missing key apart from a saved 0.
		Assert.Equal(0, sale.CategoryNumber < 6
			? PlayerPrefs.GetInt(string.Format("Personal_Item_Have_Quantity_{0:000}_002", sale.CategoryNumber), -1)
			: PlayerPrefs.GetInt(sale.CategoryNumber == 6 ? "Furniture_002_Have_Quantoty" : "Furniture_Wall_002_Have_Quantoty", -1));
		Assert.False(sale.gameObject.activeSelf);
		Assert.True(On("EventResultWindow"));
	}

	[Fact]
	public void SellingForFame()
	{
		Popup_sale sale = OpenSale();
		decimal fame = Main.Honor, gold = Main.Gold;
		Run("tap Popup_sale GetLike");

		Assert.Equal(fame + 4m, Main.Honor);
		// Selling for fame leaves the gold unchanged.
		Assert.Equal(gold, Main.Gold);
		Assert.Equal(0, Stock(sale.CategoryNumber));
	}

	[Fact]
	public void ANewOfferRestartsTheCountdownAndTheEndBringsSleep()
	{
		Popup_sale sale = OpenSale();
		Host.Wait(5f);
		// The countdown starts at 20, so after 5 seconds it reads 15.
		Assert.Equal(15, sale.Event_time);
		Run("tap Popup_sale Resetting");
		// Resetting the offer restarts the countdown at 20.
		Assert.Equal(20, sale.Event_time);

		Host.Wait(20.5f);
		Assert.False(sale.gameObject.activeSelf);
		Assert.True(Main.Sleep);
		Assert.True(On("MainPublisher.Sleepmode_label"));
		// When time runs out the stock is kept and the office goes to sleep mode.
		Assert.Equal(2, Stock(sale.CategoryNumber));
	}
}
