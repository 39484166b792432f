using UnityEngine;
using System.Text;

/// <summary>
/// Cloud save on iPhone: GoogleSavedGames' three blocks A, B and C, kept in Game Center's saved games
/// under the same names. GoogleSavedGames builds the blocks and restores them; its own Google Play calls
/// do nothing off Android.
/// </summary>
public class GameCenterSave : MonoBehaviour {

	private static GameCenterSave instance = null;
	public string[] SavedGames;

	public static GameCenterSave Instance {
		get {
			return instance;
		}
	}

	void Awake()
	{
		instance = this;
	}

	public void Data_Merge()
	{
		GoogleSavedGames saved = GoogleSavedGames.Instance;
		saved.Data_Merge();
		GameCenterSavedGames.SaveGame("Merged_Data_A", Encoding.UTF8.GetBytes(saved.Merged_SaveDate_A));
		GameCenterSavedGames.SaveGame("Merged_Data_B", Encoding.UTF8.GetBytes(saved.Merged_SaveDate_B));
		GameCenterSavedGames.SaveGame("Merged_Data_C", Encoding.UTF8.GetBytes(saved.Merged_SaveDate_C));
		Option_window.me.Wait_label.text = "100%";
		Option_window.me.Waiting.SetActive(false);
		Option_window.me.Save_Fin.SetActive(true);
	}

	/// <summary>
	/// The restore runs on GoogleSavedGames, which survives the return to the title.
	/// </summary>
	public void Merged_Data_Load()
	{
		Option_window.me.Wait_label.text = "0%";
		byte[] A = GameCenterSavedGames.LoadGame("Merged_Data_A");
		if (A == null)
		{
			Option_window.me.No_Data.SetActive(true);
			Option_window.me.Waiting.SetActive(false);
			return;
		}

		GoogleSavedGames saved = GoogleSavedGames.Instance;
		saved.Merged_SaveDate_A = Encoding.UTF8.GetString(A);
		saved.Merged_SaveDate_B = Encoding.UTF8.GetString(GameCenterSavedGames.LoadGame("Merged_Data_B"));
		saved.Merged_SaveDate_C = Encoding.UTF8.GetString(GameCenterSavedGames.LoadGame("Merged_Data_C"));
		saved.Merged_SaveDate_A_Parts = saved.Merged_SaveDate_A.Split('/');
		saved.Merged_SaveDate_B_Parts = saved.Merged_SaveDate_B.Split('/');
		saved.Merged_SaveDate_C_Parts = saved.Merged_SaveDate_C.Split('/');
		saved.StartCoroutine(saved.Load());
	}

	public void Fetch()
	{
		SavedGames = GameCenterSavedGames.FetchSavedGames();
	}
}
