/*
 * Runs each action button and its popup through the shared session helpers. A test writes saves
 * first, starts the main scene, taps objects by name, and checks what the game shows and what it
 * stores. An action opens only once its saved last-use time is backdated before the game loads;
 * actions left alone keep the cooldown a new game starts with.
 */
using System;
using UnityEngine;
using Xunit;

public class ActionTests : Play
{
	/// <summary>The action's cooldown started an hour ago.</summary>
	void CooledDown(int action)
	{
		// This must be written before StartMain, since the game reads the time when it loads;
		// ToString follows the invariant culture the session sets.
		Saved(string.Format("Award_LastTimes_{0}", action), DateTime.Now.AddHours(-1).ToString());
	}

	[Fact]
	public void AGoldActionRunsToItsResult()
	{
		// Action 4 costs 2,000,000, so 3,000,000 gold leaves 1,000,000 after the start tap.
		CooledDown(4);
		Saved("Gold", "3000000");
		Saved("Honor", "5000");
		StartMain();
		Hire(0);
		ActionEvent button = Get<ActionEvent>("ActionEvent_4");
		// Waits past one second before checking the button's state.
		Host.Wait(1.1f);
		Assert.True(button.Possible.activeSelf);
		Assert.Equal(1, QuestManager.me.count[4]);

		Run("tap ActionEvent_4 Buy");
		ActionPopup popup = Get<ActionPopup>("ActionPopup");
		Assert.True(popup.StartButton.activeSelf);
		Assert.Equal("2,000,000", popup.Price_label.text);
		Run("tap ActionPopup ActionStart");
		Assert.Equal(1000000m, Main.Gold);
		Assert.False(GaCaData.Award_Possible[4]);

		// Fifteen seconds of game time let the action finish, so the end button shows.
		Host.Wait(15f);
		Assert.True(popup.End_Btn.activeSelf);
		decimal fame = Main.Honor;
		Run("tap ActionPopup RealWorking");

		Assert.Equal("2", PlayerPrefs.GetString("Action_Count_004"));
		// Finishing doubles the price from 2,000,000 to 4,000,000 and raises the saved count from
		// 1 to 2.
		Assert.Equal(4000000m, button.price);
		Assert.True(button.time_bar.gameObject.activeSelf);
		Assert.False(popup.gameObject.activeSelf);
		Assert.True(On("EventResultWindow"));
		Assert.Equal(fame + 5000m / popup.Rank, Main.Honor);
		Assert.Contains("Action_004_history_", Main.cartoonists[0].history);
		Assert.Equal(Main.cartoonists[0].history, PlayerPrefs.GetString("Person_000_history"));
	}

	[Fact]
	public void AnAdActionShowsItsAdAndStarts()
	{
		CooledDown(2);
		Saved("Honor", "1111");
		StartMain();
		// Read before the tap, so the check counts exactly one more ad shown.
		int shown = AppLovin.shown;
		Run("tap ActionEvent_2 Buy");
		Assert.True(Get<ActionPopup>("ActionPopup").AD.activeSelf);
		Run("tap ActionPopup ActionStart");

		Assert.Equal(shown + 1, AppLovin.shown);
		Assert.True(Main.ActionWaiting);
		Assert.False(GaCaData.Award_Possible[2]);
	}

	[Fact]
	public void ThePopupNamesTheFirstMissingRequirement()
	{
		CooledDown(5);
		StartMain();
		ActionPopup popup = Get<ActionPopup>("ActionPopup");
		// A new game's cooldowns start now.
		Run("tap ActionEvent_4 Buy");
		Assert.True(popup.Wait.activeSelf);
		Assert.False(popup.StartButton.activeSelf);
		Assert.True(popup.need_honor.activeSelf);
		Assert.True(Get<ActionEvent>("ActionEvent_4").RealLock.activeSelf);
		Run("tap ActionPopup Close");

		// With enough fame the popup moves on to the next missing need, gold; tapping start then
		// opens the gold window and leaves the starting 5,001 unspent.
		Main.GetHonor(12000, true);
		Host.Wait(1.1f);
		Run("tap ActionEvent_5 Buy");
		Assert.True(popup.need_gold.activeSelf);
		Assert.False(popup.need_honor.activeSelf);
		Run("tap ActionPopup ActionStart");
		Assert.True(On("MainPublisher.GoldNeed_Window"));
		Assert.Equal(5001m, Main.Gold);
	}

	[Fact]
	public void TheMealOpensTheFoodWindowButNotDuringFever()
	{
		Saved("Tutorial_LV", 3);
		StartMain();
		Run("tap ActionEvent_0 Buy");
		Assert.True(On("MainPublisher.Food_Window"));
		Assert.True(On("MainPublisher.FirstFreeFood"));
		Run("tap MainPublisher PopupAllClose");

		// During fever, the meal shows a warning instead of the food window.
		Main.FiverModeStart(10, false);
		Run("tap ActionEvent_0 Buy");
		Assert.True(On("MainPublisher.Popup_Warning_Fooding"));
		Assert.False(On("MainPublisher.Food_Window"));
	}

	[Fact]
	public void AtTheCapTheButtonAndThePopupAgreeOnThePrice()
	{
		// A count of 100 puts action 8 at the capped price; the label is parsed back under the
		// invariant culture, and both must give the same decimal.
		Saved("Action_Count_008", "100");
		StartMain();
		ActionEvent button = Get<ActionEvent>("ActionEvent_8");
		Run("tap ActionEvent_8 Buy");

		Assert.Equal(9999000000000000000000000000m, button.price);
		Assert.Equal(button.price, decimal.Parse(Get<ActionPopup>("ActionPopup").Price_label.text));
	}
}
