/*
 * Covers hiring artists through the seat and popup flow. The first artist joins for free. The
 * others are blocked, in the order these tests check, by fame, by the previous artist, by a free
 * seat and by crystals. Every hire ends in the name window, and the result lands in both the live
 * objects and PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class ArtistTests : Play
{
	[Fact]
	public void TheFreeFirstArtistIsNamedSeatedAndSaved()
	{
		StartMain();
		Run("tap Cartoonist_000 OnClick");
		Assert.True(On("MainPublisher.Name_Window"));
		Run("type MainPublisher.Name_Input Night Comics");
		Run("tap MainPublisher NameOK");

		Assert.False(On("MainPublisher.Name_Window"));
		Assert.Equal(1, Main.cartoonists[0].Level);
		Assert.Equal(0, Main.Place[0].Object_Number);
		// The game starts with 4 open seats; the new artist takes seat 0, so 3 remain.
		Assert.Equal(3, Main.Possible_Place);
		Assert.Equal(1, PlayerPrefs.GetInt("Person_000_LV"));
		Assert.Equal("Night Comics", PlayerPrefs.GetString("Person_000_toon_name"));
		Assert.Equal(1, PlayerPrefs.GetInt("Person_Count"));
		Assert.Equal(0, PlayerPrefs.GetInt("Place_000_Number"));
		// Artist 1 now waits only for fame.
		Assert.True(Main.cartoonists[1].Unlock_Before);
		Assert.False(Main.cartoonists[1].Possible);
	}

	[Fact]
	public void DetailsOfHiredAndLockedArtists()
	{
		StartMain();
		Hire(0);
		// Critical_Per is set to 20, yet the popup label still reads MAX 10.00%.
		Main.Critical_Per = 20;
		Run("tap Cartoonist_000 OnClick");
		Popup_Person person = Get<Popup_Person>("Popup_Person");
		Assert.True(person.gameObject.activeSelf);
		Assert.Equal("LV.1", person.label_Level.text);
		Assert.Equal("1.2", person.label_ClickSpeed.text);
		Assert.Equal("MAX 10.00%", person.label_CriticalPer.text);
		Run("tap MainPublisher Popup Popup_Person false");

		Run("tap Cartoonist_001 OnClick");
		Popup_Lock_Person locked = Get<Popup_Lock_Person>("Popup_Lock_Person");
		Assert.True(locked.gameObject.activeSelf);
		// Artist 1 needs 20 fame, or 20 crystals for an early join; the plain unlock button stays
		// hidden while fame is short.
		Assert.Equal("20", locked.label_GetValue.text);
		Assert.True(locked.label_needhonor.gameObject.activeSelf);
		Assert.Equal("20", locked.UnlockCrystal.text);
		Assert.False(locked.unlcok_Btn.activeSelf);

		Run("tap Cartoonist_002 OnClick");
		// Artist 2 is blocked by the missing artist 1, so the crystal route is hidden as well.
		Assert.True(locked.label_needPlayer.gameObject.activeSelf);
		Assert.False(locked.unlcok_Btn_Crystal.activeSelf);
	}

	[Fact]
	public void JoiningWaitsForASeatAndForThePreviousArtist()
	{
		StartMain();
		Hire(0);
		Run("tap Cartoonist_002 OnClick");
		// Artist 1 is not hired yet, so the unlock only opens the needs-previous-artist popup and
		// level stays 0.
		Run("tap Popup_Lock_Person Unlock");
		Assert.True(On("MainPublisher.popup_PersonNeed"));
		Assert.Equal(0, Main.cartoonists[2].Level);

		Hire(1);
		Hire(2);
		Hire(3);
		// Artists 0 to 3 fill all 4 starting seats.
		Assert.Equal(0, Main.Possible_Place);
		Run("tap Cartoonist_004 OnClick");
		Run("tap Popup_Lock_Person Unlock");
		// With no seat left, the unlock stops at the seat window and never reaches naming.
		Assert.True(On("MainPublisher.PlaceNeed_Window"));
		Assert.False(On("MainPublisher.Name_Window"));
	}

	[Fact]
	public void CrystalsBuyAnEarlyJoinWithItsFirstAppearance()
	{
		StartMain();
		Hire(0);
		// Artist 1 costs 20 crystals, and the player needs more than that.
		Main.GetCrystal(19);
		Run("tap Cartoonist_001 OnClick");
		Run("tap Popup_Lock_Person UnlockByCrystal");
		Assert.True(On("MainPublisher.CrystalBuy_Window"));
		// The start crystal plus 19 makes exactly 20, which still opens the buy window and spends
		// nothing.
		Assert.Equal(20m, Main.Crystal);
		Run("tap MainPublisher Popup MainPublisher.CrystalBuy_Window false");

		Main.GetCrystal(1);
		Run("tap Popup_Lock_Person UnlockByCrystal");

		// 21 crystals minus the 20-crystal price leaves 1.
		Assert.Equal(1m, Main.Crystal);
		Assert.False(On("MainPublisher.CrystalBuy_Window"));
		Assert.False(On("Popup_Lock_Person"));
		TalkingWindow talk = Get<TalkingWindow>("TalkingWindow");
		Assert.True(talk.gameObject.activeSelf);
		Assert.Equal("Scenario_101_000", talk.Script_label.text);
		// The talk runs from Scenario_101_000 to _002; the third Next closes it and returns the
		// state to Normal before naming.
		Run("tap TalkingWindow Next");
		Run("tap TalkingWindow Next");
		Assert.Equal("Scenario_101_002", talk.Script_label.text);
		Run("tap TalkingWindow Next");

		Assert.False(talk.gameObject.activeSelf);
		Assert.Equal(GameState.Normal, Main.GS);
		Assert.True(On("MainPublisher.Name_Window"));
		Run("tap MainPublisher NameOK");
		Assert.Equal(1, Main.cartoonists[1].Level);
	}
}
