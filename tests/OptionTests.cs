/*
 * Exercises the options window on Android unless told otherwise. Gift codes are entered through
 * Code and recorded in PlayerPrefs under the code itself. Sound switches are saved and reapplied
 * on restart. Reset and restore are also covered. Each test checks the stored balances, the window
 * flags and the saved prefs.
 */
using UnityEngine;
using Xunit;

public class OptionTests : Play
{
	Option_window Options(RuntimePlatform platform = RuntimePlatform.Android)
	{
		StartMain(platform);
		return OpenOptions();
	}

	[Fact]
	public void ACodeGrantsItsGiftOnce()
	{
		Options();
		Code("문틈팬클럽");

		// The code adds 99,990,000 to the starting 5,001 and turns on fever with a work multiplier
		// of 4.
		Assert.Equal(5001m + 99990000m, Main.Gold);
		Assert.True(Main.FiverMode);
		Assert.Equal(4f, Main.Double_Work);
		// The pref named after the code marks it as used; the second entry shows AlreadyUsed and
		// grants nothing.
		Assert.Equal(1, PlayerPrefs.GetInt("문틈팬클럽"));
		Assert.False(On("Option_window"));

		OpenOptions();
		Assert.True(Code("문틈팬클럽").AlreadyUsed.activeSelf);
		Assert.Equal(5001m + 99990000m, Main.Gold);
	}

	[Fact]
	public void OldUnknownAndWrongRestoreCodesGrantNothing()
	{
		Option_window option = Options();
		Assert.True(Code("힘내라카툰999").Old.activeSelf);
		// Old codes show the Old flag and are not recorded.
		Assert.Equal(0, PlayerPrefs.GetInt("힘내라카툰999"));
		Assert.True(Code("싸구려커피").Old.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("싸구려커피"));
		Assert.False(option.Nojam.activeSelf);

		Assert.True(Code("아무말").Nojam.activeSelf);
		Assert.True(Code("").Nojam.activeSelf);
		Assert.True(Code("00123").Nojam.activeSelf);
		// Unknown codes, the empty string and a number show Nojam, and the starting 5,001 gold and
		// 1 crystal are unchanged.
		Assert.Equal(5001m, Main.Gold);
		Assert.Equal(1m, Main.Crystal);
	}

	[Fact]
	public void CodesThatSetBalancesOrOpenWindows()
	{
		Options();
		Code("크리스탈제로");
		Assert.Equal(0m, Main.Crystal);
		Code("좋아요오만으루");
		Assert.Equal(50000m, Main.Honor);
		Assert.True(Main.DoubleMode && Main.FiverMode);
		Code("나만알자12341231356");
		// This code adds 999,999,999,999,999,999,999,990,000 gold to the starting 5,001.
		Assert.Equal(5001m + 999999999999999999999990000m, Main.Gold);
		Code("PACKAGAIN");
		Assert.True(On("MainPublisher.Package_Popup"));
	}

	[Fact]
	public void SwitchesFlipSaveAndSetTheVolumes()
	{
		Option_window option = Options();
		Assert.False(option.BGM_Label.activeSelf);
		Run("tap Option_window BGM_Switch");
		Run("tap Option_window Sound_Switch");
		Run("tap Option_window Manner_Switch");

		Assert.True(option.BGM_Label.activeSelf && option.Sound_Label.activeSelf && option.Manner_Label.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("BGM"));
		Assert.Equal(1, PlayerPrefs.GetInt("Manner"));
		// Turning the switches on saves 1 and mutes channels 9 and 8.
		Assert.Equal(0f, SoundManager.me.CH[9].volume);
		Assert.Equal(0f, SoundManager.me.CH[8].volume);

		Run("tap Option_window Sound_Switch");
		// Switching sound back on restores channel 0 to 0.8.
		Assert.Equal(0.8f, SoundManager.me.CH[0].volume);
		Assert.False(option.Sound_Label.activeSelf);

		Restart();
		OpenOptions();
		// After the restart the saved switches come back: BGM stays muted and sound stays on.
		Assert.True(Option_window.me.BGM_Label.activeSelf);
		Assert.False(Option_window.me.Sound_Label.activeSelf);
		Assert.Equal(0f, SoundManager.me.CH[9].volume);
	}

	[Fact]
	public void OnIPhoneTheDripButtonHidesAndThreeButtonsMove()
	{
		Option_window option = Options(RuntimePlatform.IPhonePlayer);
		Assert.False(option.Drip_btn.activeSelf);
		// On iPhone the reset and dalnenia buttons move to these positions.
		Assert.Equal(-73f, option.Reset_btn.transform.localPosition.y);
		Assert.Equal(160f, option.dalnenia_btn.transform.localPosition.x);
	}

	[Fact]
	public void TheTutorialRewardIsGivenOnce()
	{
		Option_window option = Options();
		Run("tap Option_window Open_Library");
		Assert.True(option.Tip_Library.activeSelf && option.Tutofin_Btn.activeSelf);
		Run("tap Option_window TutoFin");
		Run("tap Option_window TutoFin");
		// The second TutoFin tap grants nothing, so the gold rises by 9,990,000 only once.
		Assert.Equal(5001m + 9990000m, Main.Gold);

		OpenOptions();
		Run("tap Option_window Open_Library");
		Assert.False(option.Tutofin_Btn.activeSelf);
	}

	[Fact]
	public void ResettingStartsAFreshGameWithTheEndingBonus()
	{
		// A saved ending count of 1 is what the reset bonus and the EndingAgain button depend on
		// here.
		Saved("Ending_Count", 1);
		Option_window option = Options();
		Hire(0);
		Run("tap Option_window Reset");
		Assert.True(option.RealReset.activeSelf);
		Run("tap MainPublisher Resetting");
		Host.Wait(0.1f);
		Assert.NotNull(Host.Find("Lobby"));

		PressStart();
		// The fresh game starts at 100,000,001 gold instead of 5,001; the ending count rises from
		// 1 to 2 and 4 seats are open again.
		Assert.Equal(100000001m, Main.Gold);
		Assert.Equal(0, Main.cartoonists[0].Level);
		Assert.Equal(4, Main.Possible_Place);
		Assert.Equal("2EndPlay", Main.EndingCount.text);
	}

	[Fact]
	public void RestoreBringsBackOnlyWhatWasBoughtAndEndingAgainPlaysTheEnding()
	{
		Saved("Ending_Count", 1);
		Option_window option = Options();
		Run("tap Option_window Restore");
		// Restore finds nothing bought yet, so AD_Remove stays 0.
		Assert.Equal(0, GaCaData.AD_Remove);
		UM_InAppPurchaseManager.MarkBought(UM_Billing.AD_Remove_ID);
		Run("tap Option_window Restore");
		Assert.Equal(1, PlayerPrefs.GetInt("AD_Remove"));

		Assert.True(option.EndingAgain_btn.activeSelf);
		Run("tap Option_window EndingAgain");
		Assert.True(On("MainPublisher.Ending_Window"));
		// The replayed ending puts the ending music on channel 9.
		Assert.Same(SoundManager.me.BGM_Ending, SoundManager.me.CH[9].clip);
	}
}
