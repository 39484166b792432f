/*
 * Checks the item shop. Buying pays the price, raises the owned count and puts the game in item
 * setting. A tap on an artist's seat equips the item and resumes play. Bonuses, counts and users
 * are checked on the labels, in the popup and after a restart.
 */
using UnityEngine;
using Xunit;

public class ItemTests : Play
{
	[Fact]
	public void BuyingAPcAndPuttingItOnTheFirstArtist()
	{
		StartMain();
		Hire(0);
		Personal_Items pc = Get<Personal_Items>("Personal_Item_0_01");
		// The price label uses the letter unit for thousands: 5,000 shows as 5a.
		Assert.Equal("5a", pc.label_Price.text);
		Run("tap Personal_Item_0_01 Buy");

		// 5,001 starting gold minus the 5,000 price leaves 1.
		Assert.Equal(1m, Main.Gold);
		Assert.Equal(1, Main.Personal_Item_Have_Quantoty[0, 1]);
		Assert.Equal(1, PlayerPrefs.GetInt("Personal_Item_Have_Quantity_000_001"));
		// After a purchase the next price doubles, from 5,000 to 10,000.
		Assert.Equal(10000m, pc.Price);
		Assert.Equal(1f, Arch_DB.Now_Number[37]);
		Assert.True(Main.Item_Setting);
		// Buying pauses the game until a seat is tapped.
		Assert.Equal(GameState.Pause, Main.GS);

		Run("tap Place_000 OnClick");

		Assert.Equal(GameState.Normal, Main.GS);
		Assert.Equal(1, Main.cartoonists[0].PC_Number);
		Assert.Equal(1, PlayerPrefs.GetInt("Person_000_PC_Number"));
		Assert.Equal(0, Main.Personal_Item_Possible_Quantoty[0, 1]);
		Assert.Equal("0UseQuantity1Quantity", pc.label_Quantity.text);
		Assert.True(Main.Place[0].character.Chat.activeSelf);
		Run("tap Cartoonist_000 OnClick");
		// The PC raises the artist's click speed from 1.2 to 2.0.
		Assert.Equal("2.0", Get<Popup_Person>("Popup_Person").label_ClickSpeed.text);

		Restart();
		Assert.Equal(1, Main.cartoonists[0].PC_Number);
		// After a restart the total is rebuilt from the saved PC_Number: the shared speed plus the
		// artist's own bonus makes 2.
		Assert.Equal(2f, Main.ClickSpeed + Main.cartoonists[0].Personal_ClickSpeed);
		Assert.Equal(0, Main.Personal_Item_Possible_Quantoty[0, 1]);
	}

	[Fact]
	public void TheShopShowsEachCategorysBonusAndWhatTheGoldBuys()
	{
		StartMain();
		Run("tap Personal_Item_Category Tap_Change 2");
		Host.Wait(0.1f);
		Personal_Items chair = Get<Personal_Items>("Personal_Item_2_02");
		Assert.Equal("Personal_Item_002_tip+0.3%", chair.label_GetValue.text);
		Assert.False(On("Personal_Item_Category.Tap_windows[0]"));
		// With 5,001 gold, item 2_01 is affordable and 2_02 is not; the failed buy only opens the
		// gold window.
		Assert.True(Get<Personal_Items>("Personal_Item_2_01").Possible);
		Assert.False(chair.Possible);
		Run("tap Personal_Item_2_02 Buy");
		Assert.True(On("MainPublisher.GoldNeed_Window"));
		Assert.Equal(5001m, Main.Gold);
	}

	[Fact]
	public void AnItemInUseShowsItsUsersAndOneNeverBoughtAsksToBuy()
	{
		StartMain();
		Hire(0);
		Run("tap Personal_Item_0_01 Buy");
		Run("tap Place_000 OnClick");

		Run("tap Personal_Item_0_01 OnClick");
		Persol_Item_Popup popup = Get<Persol_Item_Popup>("Persol_Item_Popup");
		Assert.True(popup.gameObject.activeSelf);
		Assert.Equal("0UseQuantity1Quantity", popup.label_Quantity.text);
		// Artist 0 is listed as the single user; the second row stays hidden.
		Assert.Equal(0, popup.PersonNum[0]);
		Assert.True(popup.used_list[0].gameObject.activeSelf);
		Assert.Equal("Cartoonist_name_000", popup.used_list[0].label_Name.text);
		Assert.False(popup.used_list[1].gameObject.activeSelf);

		Run("tap Personal_Item_0_05 OnClick");
		// An item never bought opens the buy-first window instead of the usage popup.
		Assert.True(On("MainPublisher.Buy_First_Window"));
	}

	[Fact]
	public void EquippingNeedsAnArtistsSeat()
	{
		StartMain();
		Hire(0);
		Run("tap Personal_Item_0_01 Buy");
		// Seat 3 holds no artist, so the item stays unplaced and setting mode stays on.
		Run("tap Place_003 OnClick");

		Assert.True(On("MainPublisher.popup_Warning_Select"));
		Assert.True(Main.Item_Setting);
		Assert.Equal(1, Main.Personal_Item_Possible_Quantoty[0, 1]);
	}

	[Fact]
	public void AnAchievementIsDoneAtItsGoal()
	{
		StartMain();
		// Eight calls stay under the goal of 9, so achievement 40 is not done yet and no counter
		// shows.
		for (int i = 0; i < 8; i++)
			Main.AM.Arch_Get(40);
		Assert.Equal(0, Arch_DB.Fin[40]);
		Assert.False(Main.AM.counter.activeSelf);

		Main.AM.Arch_Get(40);
		Assert.Equal(1, Arch_DB.Fin[40]);
		Assert.Equal(1, PlayerPrefs.GetInt("Arch_fin_040"));
		Assert.Equal(9f, PlayerPrefs.GetFloat("Arch_count_040"));
		Assert.True(Main.AM.counter.activeSelf);
		Assert.Equal("1", Main.AM.counter_label.text);
		// The ninth call finishes it: the saved count becomes 9, the saved fin flag becomes 1, and
		// the counter reads 1.
		Assert.Equal("9/9", Main.AM.Arch[40].text);
	}
}
