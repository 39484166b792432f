/*
 * Drives cloud save and load from the options window. Both run over several frames, and a finished
 * load sends the game back to the title, which is why tests wait and then press start again.
 * Dropping the connection marks the step as failed and shows the login buttons. Init is tapped
 * before retrying.
 */
using UnityEngine;
using Xunit;

public class CloudTests : Play
{
	[Fact]
	public void SavingThenLoadingBringsTheSavedGoldBack()
	{
		StartMain();
		Option_window option = OpenOptions();
		Run("tap Option_window OpenSave");
		Assert.True(option.Save_Btn.activeSelf);
		Run("tap Option_window CloudSave");
		Host.Wait(0.5f);
		Assert.Equal("100%", option.Wait_label.text);
		Assert.True(option.Save_Fin.activeSelf);
		Assert.False(option.Waiting.activeSelf);

		// The 5,000-gold purchase leaves 1 gold, so the later check of 5,001 proves the loaded
		// save replaced it.
		Run("tap Personal_Item_0_01 Buy");
		Assert.Equal(1m, Main.Gold);
		Run("tap Option_window OpenLoad");
		Run("tap Option_window CloudLoad");
		Host.Wait(3f);
		// A finished load returns to the title scene.
		Assert.NotNull(Host.Find("Lobby"));

		PressStart();
		Assert.Equal(5001m, Main.Gold);
		Assert.Equal(0, Main.Personal_Item_Have_Quantoty[0, 1]);
	}

	[Fact]
	public void LoadingWithNoCloudSaveShowsNoData()
	{
		StartMain();
		Option_window option = OpenOptions();
		Run("tap Option_window OpenLoad");
		Run("tap Option_window CloudLoad");
		Host.Wait(0.5f);

		Assert.True(option.No_Data.activeSelf);
		Assert.False(option.Waiting.activeSelf);
	}

	[Fact]
	public void AFailedResultShowsTheLoginButtons()
	{
		StartMain();
		Option_window option = OpenOptions();
		Run("tap Option_window Init");
		Assert.True(option.Load_Btn.activeSelf);
		// The connection is cut after Init, so the load that follows fails.
		SA_Singleton<UM_GameServiceManager>.instance.ConnectionSate = UM_ConnectionState.DISCONNECTED;
		Run("tap Option_window CloudLoad");
		Host.Wait(0.5f);

		Assert.True(option.Login_forLoad_Btn.activeSelf);
		Assert.True(option.Login_forSave_Btn.activeSelf);
		Assert.False(option.Load_Btn.activeSelf);
		Assert.False(option.Waiting.activeSelf);
	}

	[Fact]
	public void AStepLostHalfwayLeavesTheNextSaveAndLoadWhole()
	{
		StartMain();
		Hire(0, "Love/Hate");
		Option_window option = OpenOptions();
		UM_GameServiceManager service = SA_Singleton<UM_GameServiceManager>.instance;
		Run("tap Option_window CloudSave");
		// One frame in, the save is under way when the connection drops.
		Host.Wait(Host.Frame);
		service.ConnectionSate = UM_ConnectionState.DISCONNECTED;
		Host.Wait(0.5f);
		Assert.True(option.Login_forSave_Btn.activeSelf);
		Assert.False(option.Save_Fin.activeSelf);
		Run("tap Option_window Init");
		Run("tap Option_window CloudSave");
		Host.Wait(0.5f);
		Assert.True(option.Save_Fin.activeSelf);

		Run("tap Option_window CloudLoad");
		Host.Wait(Host.Frame);
		service.ConnectionSate = UM_ConnectionState.DISCONNECTED;
		Host.Wait(0.5f);
		Run("tap Option_window Init");
		Run("tap Option_window CloudLoad");
		Host.Wait(3f);
		Assert.False(option.No_Data.activeSelf);
		PressStart();
		Assert.Equal("Love/Hate", Main.cartoonists[0].toon_name);
		// The title saved with the artist comes back whole, and the history comes back as an empty
		// string.
		Assert.Equal(string.Empty, Main.cartoonists[0].history);
	}

	[Fact]
	public void OnIPhoneTheSaveGoesThroughGameCenter()
	{
		StartMain(RuntimePlatform.IPhonePlayer);
		Option_window option = OpenOptions();
		Run("tap Option_window CloudSave");
		// On iPhone the save finishes within the tap, with no wait.
		Assert.True(option.Save_Fin.activeSelf);
		Run("tap Option_window Ftech");
		Assert.Equal(new[] { "Merged_Data_A", "Merged_Data_B", "Merged_Data_C" }, Get<GameCenterSave>("GameCenterSave").SavedGames);

		// Spends 5,000 of the starting 5,001 to show that the load restores the saved amount.
		Main.GoldSpend(5000);
		Run("tap Option_window CloudLoad");
		Host.Wait(3f);
		PressStart();
		Assert.Equal(5001m, Main.Gold);
	}
}
