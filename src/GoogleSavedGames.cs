/*
 * Backs up the game's PlayerPrefs to three Google Play saved-game snapshots and restores them.
 * Data_Merge flattens the keys into three '/'-separated text blocks, A, B and C, and Save writes
 * A; each successful save result then starts the write of the next block. Merged_Data_Load
 * requests A, and each successful load result keeps that block's parts and requests the next.
 * After C arrives, Load parses all three blocks back into PlayerPrefs in the same field order and
 * reloads the title scene. Data_Step and Data_Save_Step carry the position in these chains between
 * callbacks, and the shared Option_window instance shows progress and outcomes.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System;
using System.Text;

public class GoogleSavedGames : MonoBehaviour {
    /// <summary>
    /// Set by the first Awake. Later copies destroy themselves, so Instance returns that first
    /// object.
    /// </summary>
    private static GoogleSavedGames instance = null;

    public Text Save_A_Label = null;
    public Text Save_B_Label = null;
    public Text Save_C_Label = null;
    public Text LoadLabel = null;

    /// <summary>
    /// Each block writes a '/' before every field, including the first, so Split('/') returns an
    /// empty element 0 and the real fields start at index 1.
    /// </summary>
    public string Merged_SaveDate_A = null;
    public string Merged_SaveDate_B = null;
    public string Merged_SaveDate_C = null;
    public Texture2D Screenshot = null;
    private string description;

    /// <summary>
    /// Copied from GaCaData.PlayTime in Save and sent with all three snapshots of one save.
    /// </summary>
    private long TotalPlayedTime = 0;

	public string[] Merged_SaveDate_A_Parts;
	public string[] Merged_SaveDate_B_Parts;
	public string[] Merged_SaveDate_C_Parts;

    /// <summary>
    /// Read cursors into the A, B and C part arrays. Load resets each one to 1 before use and moves
    /// it on by one for every field it reads.
    /// </summary>
    public int ParseNumber = 1;
    public int ParseNumber_B = 1;
    public int ParseNumber_C = 1;

    /// <summary>
    /// Data_Step says which block the next load result belongs to: 0 for A, 1 for B, 2 for C.
    /// Data_Save_Step does the same for save results.
    /// </summary>
    public int Data_Step;
    public int Data_Save_Step;


    //Singleton
    public static GoogleSavedGames Instance {
        get {
            return instance;
        }
    }
    void Awake() {
        if (instance) {
            DestroyImmediate(gameObject);
        } else {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
    }

    /// <summary>
    /// These two handlers stay attached for the object's life. The save-result handler is attached
    /// per save instead, in Save.
    /// </summary>
    private void Start() {
        GooglePlaySavedGamesManager.ActionGameSaveLoaded += ActionGameSaveLoaded;
        GooglePlaySavedGamesManager.ActionConflict += ActionConflict;

    }

    private void ActionGameSaveLoaded(GP_SpanshotLoadResult result) {
        
        if (result.IsSucceeded) {
            Option_window.me.Wait_label.text = "22%";

            // The empty check runs before the step check, so an empty B or C also ends the chain
            // here, and Data_Step keeps its current value.
            if (Encoding.UTF8.GetString(result.Snapshot.bytes) == string.Empty)
            {
                Debug.Log("You don't have any saved game!");
                Option_window.me.No_Data.SetActive(true);
                Option_window.me.Waiting.SetActive(false);
            }
            else if (Data_Step == 0)
            {//Load game is Successfull

                Option_window.me.Wait_label.text = "42%";

                
                Merged_SaveDate_A = Encoding.UTF8.GetString(result.Snapshot.bytes);
                

                // The parts are only held until C arrives; nothing is written to PlayerPrefs until
                // all three blocks have loaded.
                Merged_SaveDate_A_Parts = Merged_SaveDate_A.Split('/');


                // Set before requesting B so that the next callback is routed to the B branch.
                Data_Step = 1;

                

                GooglePlaySavedGamesManager.instance.LoadSpanshotByName("Merged_Data_B");
            }
            else if(Data_Step == 1)
            {
                Option_window.me.Wait_label.text = "78%";

                Merged_SaveDate_B = Encoding.UTF8.GetString(result.Snapshot.bytes);
                
                Merged_SaveDate_B_Parts = Merged_SaveDate_B.Split('/');
                Data_Step = 2;
                
                

                GooglePlaySavedGamesManager.instance.LoadSpanshotByName("Merged_Data_C");
            }
            else if(Data_Step == 2)
            {
                Option_window.me.Wait_label.text = "86%";
                Merged_SaveDate_C = Encoding.UTF8.GetString(result.Snapshot.bytes);

                Merged_SaveDate_C_Parts = Merged_SaveDate_C.Split('/');
                // Reset before parsing, so the next load starts again at A.
                Data_Step = 0;
                StartCoroutine(Load());

            }
           
        } else {
            // Any failed step hides the progress window and shows the login buttons in place of
            // save and load, and the next load starts again at A.
            Data_Step = 0;
            Option_window.me.Waiting.SetActive(false);
            Option_window.me.Login_forLoad_Btn.SetActive(true);
            Option_window.me.Login_forSave_Btn.SetActive(true);
            Option_window.me.Load_Btn.SetActive( false);
            Option_window.me.Save_Btn.SetActive( false);
        }

        // Runs after every result, whether it succeeded or failed.
        SA_StatusBar.text = "Games Loaded: " + result.Message;
    }

    private void ActionGameSaveResult( GP_SpanshotLoadResult result ) {
        // Detaches itself first and reattaches only just before the next CreateNewSnapshot, so
        // each result reaches this handler once. Data_Save_Step goes 0, 1, 2: A is done, then B,
        // then C, then it resets to 0, as it does when a step fails.
        GooglePlaySavedGamesManager.ActionGameSaveResult -= ActionGameSaveResult;
        if (result.IsSucceeded) {

            if (Data_Save_Step == 0)
            {
                Option_window.me.Wait_label.text = "43%";

                GooglePlaySavedGamesManager.ActionGameSaveResult += ActionGameSaveResult;
                Data_Save_Step = 1;
                // B goes out with the same description, screenshot and played time as A.
                GooglePlaySavedGamesManager.instance.CreateNewSnapshot("Merged_Data_B", description, Screenshot, Encoding.UTF8.GetBytes(Merged_SaveDate_B), TotalPlayedTime);


            }
            else if (Data_Save_Step == 1)
            {
                Option_window.me.Wait_label.text = "86%";

                GooglePlaySavedGamesManager.ActionGameSaveResult += ActionGameSaveResult;
                Data_Save_Step = 2;
                GooglePlaySavedGamesManager.instance.CreateNewSnapshot("Merged_Data_C", description, Screenshot, Encoding.UTF8.GetBytes(Merged_SaveDate_C), TotalPlayedTime);

            }
            else if (Data_Save_Step == 2)
            {
                Option_window.me.Wait_label.text = "100%";
                Data_Save_Step = 0;
                Option_window.me.Waiting.SetActive(false);
                Option_window.me.Save_Fin.SetActive(true);
            }
		} else {
            Data_Save_Step = 0;
            Option_window.me.Waiting.SetActive(false);
            Option_window.me.Login_forLoad_Btn.SetActive(true);
            Option_window.me.Login_forSave_Btn.SetActive(true);
            Option_window.me.Load_Btn.SetActive(false);
            Option_window.me.Save_Btn.SetActive(false);
        }
		
    }

    private void ActionConflict (GP_SnapshotConflict result) {
        // Keeps the snapshot with the later LastModifiedTimestamp. For example, times of 100 and
        // 150 resolve to the conflicting snapshot; when the times are equal, result.Snapshot is
        // kept.
        GP_Snapshot snapshot = result.Snapshot;
        GP_Snapshot conflict = result.ConflictingSnapshot;
        
        GP_Snapshot resolved = snapshot;
        if (snapshot.meta.LastModifiedTimestamp < conflict.meta.LastModifiedTimestamp) {
            resolved = conflict;
        }

        result.Resolve(resolved);
    }

    /// <summary>
    /// The field order here is the save format. Load must read the same keys in the same order, and
    /// the loop counts taken from GaCaData.ALLPlayerCount and the MainPublisher arrays must be the
    /// same at save and at load, or every later field shifts.
    /// </summary>
    public void Data_Merge()
    {


        Option_window.me.Waiting.SetActive(true);
        Option_window.me.Wait_label.text = "1%";
        // Block A holds 21 single fields, then 10 per person. With ALLPlayerCount at 2 it has 41
        // fields, and Split gives 42 parts, with the fields at indices 1 to 41.
        Merged_SaveDate_A = string.Format("/{0}", PlayerPrefs.GetInt("BGM", 0));
        Merged_SaveDate_A += string.Format("/{0}", PlayerPrefs.GetInt("Sound", 0));
        Merged_SaveDate_A += string.Format("/{0}", PlayerPrefs.GetInt("Manner", 0));
        Merged_SaveDate_A += string.Format("/{0}", PlayerPrefs.GetInt("LowPhone", 0));
        Merged_SaveDate_A += string.Format("/{0}", PlayerPrefs.GetString("PlayCount", "0"));
        Merged_SaveDate_A += string.Format("/{0}", PlayerPrefs.GetString("PlayTime", "0"));
        Merged_SaveDate_A += string.Format("/{0}", PlayerPrefs.GetInt("Tutorial_LV", 0));
        Merged_SaveDate_A += string.Format("/{0}", PlayerPrefs.GetInt("Lock_Lv", 0));
        Merged_SaveDate_A += string.Format("/{0}", PlayerPrefs.GetInt("DB_Mode", 0));
        Merged_SaveDate_A += string.Format("/{0}", PlayerPrefs.GetInt("DB_Mode_Sample", 0));
        Merged_SaveDate_A += string.Format("/{0}", PlayerPrefs.GetInt("Review", 0));
        Merged_SaveDate_A += string.Format("/{0}", PlayerPrefs.GetInt("FaceBook", 0));
        Merged_SaveDate_A += string.Format("/{0}", PlayerPrefs.GetInt("Ending_Count", 0));
        Merged_SaveDate_A += string.Format("/{0}", PlayerPrefs.GetString("IAP_Crystal", "1"));
        Merged_SaveDate_A += string.Format("/{0}", PlayerPrefs.GetInt("AD_Remove", 0));
        // Lock_Lv is written a second time here. Load reads both slots into the same key, so there
        // are still 21 fields before the per-person part.
        Merged_SaveDate_A += string.Format("/{0}", PlayerPrefs.GetInt("Lock_Lv", 0));
        Merged_SaveDate_A += string.Format("/{0}", PlayerPrefs.GetString("Gold", "5001"));
        Merged_SaveDate_A += string.Format("/{0}", PlayerPrefs.GetString("Honor", "1"));
		// Crystal falls back to the stored IAP_Crystal value, and to "1" if that key is missing
		// too.
		Merged_SaveDate_A += string.Format("/{0}", PlayerPrefs.GetString("Crystal", PlayerPrefs.GetString("IAP_Crystal", "1")));
        // Floats are formatted with the current culture here, and float.Parse in Load also uses
        // the current culture.
        Merged_SaveDate_A += string.Format("/{0}", PlayerPrefs.GetFloat("FiverSave", 0f));
        Merged_SaveDate_A += string.Format("/{0}", PlayerPrefs.GetInt("Person_Count", 0));
        for (int I = 0; I < GaCaData.ALLPlayerCount; I++)
        {
            // Keys are zero-padded to three digits; for example, person 7 reads Person_007_LV.
            Merged_SaveDate_A += string.Format("/{0}", PlayerPrefs.GetInt(string.Format("Person_{0:000}_LV", I), 0));
            Merged_SaveDate_A += string.Format("/{0}", PlayerPrefs.GetInt(string.Format("Person_{0:000}_Total_toon_count", I), 1));
            Merged_SaveDate_A += string.Format("/{0}", PlayerPrefs.GetFloat(string.Format("Person_{0:000}_time_now", I), 0));
            Merged_SaveDate_A += string.Format("/{0}", PlayerPrefs.GetString(string.Format("Person_{0:000}_toon_count", I), "0"));
            Merged_SaveDate_A += string.Format("/{0}", PlayerPrefs.GetInt(string.Format("Person_{0:000}_PC_Number", I), 0));
            Merged_SaveDate_A += string.Format("/{0}", PlayerPrefs.GetInt(string.Format("Person_{0:000}_Desk_Number", I), 1));
            Merged_SaveDate_A += string.Format("/{0}", PlayerPrefs.GetInt(string.Format("Person_{0:000}_Chair_Number", I), 0));
            Merged_SaveDate_A += string.Format("/{0}", PlayerPrefs.GetInt(string.Format("Person_{0:000}_Cushion_Number", I), 0));
            Merged_SaveDate_A += string.Format("/{0}", PlayerPrefs.GetInt(string.Format("Person_{0:000}_Figure_Number", I), 0));
            Merged_SaveDate_A += string.Format("/{0}", PlayerPrefs.GetInt(string.Format("Person_{0:000}_NameTag_Number", I), 0));
        }


        Option_window.me.Wait_label.text = "3%";
        // Block B holds the name and history text, 2 fields per person, each escaped so that a '/'
        // in the text does not split it.
        Merged_SaveDate_B = string.Empty;
        for (int I = 0; I < GaCaData.ALLPlayerCount; I++)
        {
            // For example, a history of a/b is stored as a%2Fb, and Load restores it with
            // Uri.UnescapeDataString. A missing key is read as an empty string.
            Merged_SaveDate_B += string.Format("/{0}", Uri.EscapeDataString(PlayerPrefs.GetString(string.Format("Person_{0:000}_toon_name", I))));
            Merged_SaveDate_B += string.Format("/{0}", Uri.EscapeDataString(PlayerPrefs.GetString(string.Format("Person_{0:000}_history", I))));
        }

        // Block C begins with 6 x 15 = 90 item quantities. J runs from 1 to 15, so index 000 is
        // never stored.
        Merged_SaveDate_C = string.Empty;
        for (int I = 0; I < 6; I++)
        {
            for (int J = 1; J < 16; J++)
            {

                // GetInt without a default returns 0 for a missing key, here and in the colony
                // loops.
                Merged_SaveDate_C += string.Format("/{0}", PlayerPrefs.GetInt(string.Format("Personal_Item_Have_Quantity_{0:000}_{1:000}", I, J)));
            }
        }

        Merged_SaveDate_C += string.Format("/{0}", PlayerPrefs.GetInt("Ground_Number", 0));
        Merged_SaveDate_C += string.Format("/{0}", PlayerPrefs.GetInt("Wall_Number", 0));
        Merged_SaveDate_C += string.Format("/{0}", PlayerPrefs.GetInt("Wall_Lv", 0));

        // The loop lengths come from arrays on MainPublisher.me, so that object must exist when
        // Data_Merge runs.
        for (int I = 0; I < MainPublisher.me.Furniture_Have_Quantoty.Length; I++)
        {
            Merged_SaveDate_C += string.Format("/{0}", PlayerPrefs.GetInt(string.Format("Furniture_{0:000}_Have_Quantoty", I), 0));
        }

        for (int I = 0; I < MainPublisher.me.Furniture_Wall_Have_Quantoty.Length; I++)
        {
            Merged_SaveDate_C += string.Format("/{0}", PlayerPrefs.GetInt(string.Format("Furniture_Wall_{0:000}_Have_Quantoty", I), 0));
        }

        for (int I = 0; I < MainPublisher.me.AM.Arch.Length; I++)
        {
            Merged_SaveDate_C += string.Format("/{0}", PlayerPrefs.GetInt(string.Format("Arch_fin_{0:000}", I), 0));
            Merged_SaveDate_C += string.Format("/{0}", PlayerPrefs.GetInt(string.Format("Arch_fin_get_{0:000}", I), 0));
            Merged_SaveDate_C += string.Format("/{0}", PlayerPrefs.GetFloat(string.Format("Arch_count_{0:000}", I), 0));
        }
        Merged_SaveDate_C += string.Format("/{0}", PlayerPrefs.GetInt("Place_Lv", 0));
        for (int I = 0; I < MainPublisher.me.Place.Length; I++)
        {
            // Places never saved are stored as number 100 and direction 1.
            Merged_SaveDate_C += string.Format("/{0}", PlayerPrefs.GetInt(string.Format("Place_{0:000}_Number", I), 100));
            Merged_SaveDate_C += string.Format("/{0}", PlayerPrefs.GetInt(string.Format("Place_{0:000}_Direction", I), 1));

        }
        Merged_SaveDate_C += string.Format("/{0}", PlayerPrefs.GetFloat("HP", 0.0f));
        for (int I = 0; I < MainPublisher.me.Colony_Company.Length; I++)
        {
            Merged_SaveDate_C += string.Format("/{0}", PlayerPrefs.GetInt(string.Format("Colony_Company_{0:000}", I)));

        }
        // Stops one short of Colony_Country's length, and Load uses the same bound. For example,
        // with 5 entries, indices 0 to 3 are stored.
        for (int I = 0; I < MainPublisher.me.Colony_Country.Length - 1; I++)
        {
            Merged_SaveDate_C += string.Format("/{0}", PlayerPrefs.GetInt(string.Format("Colony_Country_{0:000}", I)));

        }

        // Ten action counters, kept as strings with a default of "1".
        for (int I = 0; I < 10; I++)
        {
            Merged_SaveDate_C += string.Format("/{0}", PlayerPrefs.GetString(string.Format("Action_Count_{0:000}", I), "1"));
        }
        Option_window.me.Wait_label.text = "7%";
        // Starts the three-snapshot write once all the blocks are built.
        Save();
    }

    /// <summary>
    /// Attaches the result handler just before writing A. The handler detaches itself on each
    /// result and reattaches for B and C. Save sends Merged_SaveDate_A, B and C as they stand, so
    /// Data_Merge has to fill them first.
    /// </summary>
    public void Save() {

        // Apply commits any pending pixel changes on the texture before it is sent as the snapshot
        // image.
        Screenshot.Apply();
        TotalPlayedTime = (long)GaCaData.PlayTime;
		Option_window.me.Wait_label.text = "9%";
		// The time uses a 24-hour clock; for example, 2:05:09 in the afternoon is written as
		// 14:05:09.
		description = "Modified data at: " + DateTime.Now.ToString("MM/dd/yyyy H:mm:ss");
        GooglePlaySavedGamesManager.ActionGameSaveResult += ActionGameSaveResult;
        GooglePlaySavedGamesManager.instance.CreateNewSnapshot("Merged_Data_A", description, Screenshot, Encoding.UTF8.GetBytes(Merged_SaveDate_A), TotalPlayedTime);
		// Set right after the request is sent. The result handler moves it to 43%, 86% and 100% as
		// A, B and C finish.
		Option_window.me.Wait_label.text = "10%";
    }

    /// <summary>
    /// Starts the load chain. It relies on Data_Step being 0, so that the first result is treated
    /// as block A.
    /// </summary>
    public void Merged_Data_Load()
    {
        Option_window.me.Wait_label.text = "0%";
        GooglePlaySavedGamesManager.instance.LoadSpanshotByName("Merged_Data_A");
		
	}
    /// <summary>
    /// Writes every parsed field to PlayerPrefs with the same keys and order as Data_Merge.
    /// int.Parse or float.Parse throws on a malformed field, and a block that is too short throws
    /// on the index. Either one stops the coroutine before the scene reload, and the keys already
    /// written stay written.
    /// </summary>
    public IEnumerator Load()
    {
        Option_window.me.Wait_label.text = "91%";
        Debug.Log("Start to load game!");
		ParseNumber = 1; Debug.Log("ParseNumber : " + ParseNumber);

        // Each statement reads one part and then moves the cursor on. Fields saved with GetString
        // are copied back as text without parsing.
        PlayerPrefs.SetInt("BGM", int.Parse (Merged_SaveDate_A_Parts[ParseNumber]));ParseNumber ++;
        PlayerPrefs.SetInt("Sound", int.Parse(Merged_SaveDate_A_Parts[ParseNumber]));ParseNumber ++;
        PlayerPrefs.SetInt("Manner", int.Parse(Merged_SaveDate_A_Parts[ParseNumber]));ParseNumber ++;
        PlayerPrefs.SetInt("LowPhone", int.Parse(Merged_SaveDate_A_Parts[ParseNumber]));ParseNumber ++;
        PlayerPrefs.SetString("PlayCount", Merged_SaveDate_A_Parts[ParseNumber]);ParseNumber ++;
        PlayerPrefs.SetString("PlayTime", Merged_SaveDate_A_Parts[ParseNumber]);ParseNumber ++;
        PlayerPrefs.SetInt("Tutorial_LV", int.Parse(Merged_SaveDate_A_Parts[ParseNumber])); ParseNumber ++;
        PlayerPrefs.SetInt("Lock_Lv", int.Parse(Merged_SaveDate_A_Parts[ParseNumber]));ParseNumber ++;
        PlayerPrefs.SetInt("DB_Mode", int.Parse(Merged_SaveDate_A_Parts[ParseNumber]));ParseNumber ++;
        PlayerPrefs.SetInt("DB_Mode_Sample", int.Parse(Merged_SaveDate_A_Parts[ParseNumber]));ParseNumber ++;
        PlayerPrefs.SetInt("Review", int.Parse(Merged_SaveDate_A_Parts[ParseNumber]));ParseNumber ++;
        PlayerPrefs.SetInt("FaceBook", int.Parse(Merged_SaveDate_A_Parts[ParseNumber]));ParseNumber ++;
        PlayerPrefs.SetInt("Ending_Count", int.Parse(Merged_SaveDate_A_Parts[ParseNumber]));ParseNumber ++;
        PlayerPrefs.SetString("IAP_Crystal", Merged_SaveDate_A_Parts[ParseNumber]);ParseNumber ++;
        PlayerPrefs.SetInt("AD_Remove", int.Parse(Merged_SaveDate_A_Parts[ParseNumber]));ParseNumber ++;
        // The second Lock_Lv slot, matching the duplicate in Data_Merge; its value overwrites the
        // first.
        PlayerPrefs.SetInt("Lock_Lv", int.Parse(Merged_SaveDate_A_Parts[ParseNumber]));ParseNumber ++;
        PlayerPrefs.SetString("Gold", Merged_SaveDate_A_Parts[ParseNumber]);ParseNumber ++;
        PlayerPrefs.SetString("Honor", Merged_SaveDate_A_Parts[ParseNumber]);ParseNumber ++;
        PlayerPrefs.SetString("Crystal", Merged_SaveDate_A_Parts[ParseNumber]);ParseNumber ++;
        PlayerPrefs.SetFloat("FiverSave", float.Parse(Merged_SaveDate_A_Parts[ParseNumber]));ParseNumber ++;
        PlayerPrefs.SetInt("Person_Count", int.Parse(Merged_SaveDate_A_Parts[ParseNumber]));ParseNumber ++;

        Option_window.me.Wait_label.text = "92%";
		for(int I =0; I< GaCaData.ALLPlayerCount; I ++)
		{
            PlayerPrefs.SetInt(string.Format("Person_{0:000}_LV", I), int.Parse(Merged_SaveDate_A_Parts[ParseNumber])); ParseNumber ++;
            PlayerPrefs.SetInt(string.Format("Person_{0:000}_Total_toon_count", I), int.Parse(Merged_SaveDate_A_Parts[ParseNumber])); ParseNumber ++;
            PlayerPrefs.SetFloat(string.Format("Person_{0:000}_time_now", I), float.Parse(Merged_SaveDate_A_Parts[ParseNumber])); ParseNumber ++;
            PlayerPrefs.SetString(string.Format("Person_{0:000}_toon_count", I), Merged_SaveDate_A_Parts[ParseNumber]); ParseNumber ++;
            PlayerPrefs.SetInt(string.Format("Person_{0:000}_PC_Number", I), int.Parse(Merged_SaveDate_A_Parts[ParseNumber]));ParseNumber ++;
            PlayerPrefs.SetInt(string.Format("Person_{0:000}_Desk_Number", I), int.Parse(Merged_SaveDate_A_Parts[ParseNumber]));ParseNumber ++;
            PlayerPrefs.SetInt(string.Format("Person_{0:000}_Chair_Number", I), int.Parse(Merged_SaveDate_A_Parts[ParseNumber]));ParseNumber ++;
            PlayerPrefs.SetInt(string.Format("Person_{0:000}_Cushion_Number", I), int.Parse(Merged_SaveDate_A_Parts[ParseNumber]));ParseNumber ++;
            PlayerPrefs.SetInt(string.Format("Person_{0:000}_Figure_Number", I), int.Parse(Merged_SaveDate_A_Parts[ParseNumber]));ParseNumber ++;
            PlayerPrefs.SetInt(string.Format("Person_{0:000}_NameTag_Number", I), int.Parse(Merged_SaveDate_A_Parts[ParseNumber]));ParseNumber ++;

        }

        Option_window.me.Wait_label.text = "93%";
        // The one-second pauses let each progress label show between stages.
        yield return new WaitForSeconds(1.0f);

        Option_window.me.Wait_label.text = "95%";
        // Block B has 2 parts per person, so with ALLPlayerCount at 2 it reads indices 1 to 4.
        ParseNumber_B = 1;
        for (int I = 0; I < GaCaData.ALLPlayerCount; I++)
        {
            // Turns the %XX escapes added in Data_Merge back into the original characters.
            PlayerPrefs.SetString(string.Format("Person_{0:000}_toon_name", I), Uri.UnescapeDataString(Merged_SaveDate_B_Parts[ParseNumber_B]));ParseNumber_B ++;
            PlayerPrefs.SetString(string.Format("Person_{0:000}_history", I), Uri.UnescapeDataString(Merged_SaveDate_B_Parts[ParseNumber_B]));ParseNumber_B ++;
        }

        Option_window.me.Wait_label.text = "97%";
        // The cursor restarts at 1 because block C is split on its own.
        ParseNumber_C = 1;
        for (int I = 0;I < 6 ; I ++)
        {
            for (int J = 1; J < 16; J ++) {
                
                PlayerPrefs.SetInt(string.Format("Personal_Item_Have_Quantity_{0:000}_{1:000}", I, J), int.Parse(Merged_SaveDate_C_Parts[ParseNumber_C]));ParseNumber_C ++;
            }
        }

        PlayerPrefs.SetInt("Ground_Number", int.Parse(Merged_SaveDate_C_Parts[ParseNumber_C]));ParseNumber_C ++;
        PlayerPrefs.SetInt("Wall_Number", int.Parse(Merged_SaveDate_C_Parts[ParseNumber_C]));ParseNumber_C ++;
        PlayerPrefs.SetInt("Wall_Lv", int.Parse(Merged_SaveDate_C_Parts[ParseNumber_C]));ParseNumber_C ++;

        for (int I = 0; I < MainPublisher.me.Furniture_Have_Quantoty.Length; I++)
        {
            PlayerPrefs.SetInt(string.Format("Furniture_{0:000}_Have_Quantoty", I), int.Parse(Merged_SaveDate_C_Parts[ParseNumber_C]));ParseNumber_C ++;
        }

        for (int I = 0; I < MainPublisher.me.Furniture_Wall_Have_Quantoty.Length; I++)
        {
            PlayerPrefs.SetInt(string.Format("Furniture_Wall_{0:000}_Have_Quantoty", I), int.Parse(Merged_SaveDate_C_Parts[ParseNumber_C]));ParseNumber_C ++;
        }

		for (int I = 0; I < MainPublisher.me.AM.Arch.Length; I++) {
			PlayerPrefs.SetInt(string.Format ("Arch_fin_{0:000}", I), int.Parse(Merged_SaveDate_C_Parts[ParseNumber_C]));ParseNumber_C ++;
			PlayerPrefs.SetInt(string.Format ("Arch_fin_get_{0:000}", I), int.Parse(Merged_SaveDate_C_Parts[ParseNumber_C]));ParseNumber_C ++;
			PlayerPrefs.SetFloat(string.Format ("Arch_count_{0:000}", I), float.Parse(Merged_SaveDate_C_Parts[ParseNumber_C]));ParseNumber_C ++;
		}
        PlayerPrefs.SetInt("Place_Lv", int.Parse(Merged_SaveDate_C_Parts[ParseNumber_C])); ParseNumber_C ++;
        for (int I = 0; I < MainPublisher.me.Place.Length; I++)
        {
            PlayerPrefs.SetInt(string.Format("Place_{0:000}_Number", I), int.Parse(Merged_SaveDate_C_Parts[ParseNumber_C]));ParseNumber_C ++;
            PlayerPrefs.SetInt(string.Format("Place_{0:000}_Direction", I), int.Parse(Merged_SaveDate_C_Parts[ParseNumber_C]));ParseNumber_C ++;
        }
         PlayerPrefs.SetFloat("HP", float.Parse(Merged_SaveDate_C_Parts[ParseNumber_C]));ParseNumber_C ++;
        for (int I = 0; I < MainPublisher.me.Colony_Company.Length; I++)
        {
            PlayerPrefs.SetInt(string.Format("Colony_Company_{0:000}", I), int.Parse(Merged_SaveDate_C_Parts[ParseNumber_C]));ParseNumber_C ++;
        }
        // Uses the same Length - 1 bound as Data_Merge, so the remaining fields stay aligned.
        for (int I = 0; I < MainPublisher.me.Colony_Country.Length - 1; I++)
        {
            PlayerPrefs.SetInt(string.Format("Colony_Country_{0:000}", I), int.Parse(Merged_SaveDate_C_Parts[ParseNumber_C]));ParseNumber_C ++;
        }
        for (int I = 0; I < 10; I++)
        {
            PlayerPrefs.SetString(string.Format("Action_Count_{0:000}", I), Merged_SaveDate_C_Parts[ParseNumber_C]);ParseNumber_C ++;
        }

        Option_window.me.Wait_label.text = "99%";
        yield return new WaitForSeconds(1.0f);

        // Reloads the title scene only after every key has been written.
        Application.LoadLevel("00_Dalnenia_Title");

	}
}
