using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Controller of the main scene: the balances, the artists and seats, the item and furniture stock,
/// the popups, and the work that earns gold and fame. Start restores the saved game through
/// GaCaData.Load.
/// </summary>
public class MainPublisher : MonoBehaviour {

	public static MainPublisher me;

	public decimal Gold, Honor, Crystal;
	public float HP, HP_MAX = 100, perHeal = 0.01f;
	public GameState GS = GameState.Normal;

	public Cartoonist[] cartoonists = new Cartoonist[GaCaData.ALLPlayerCount];
	public Character[] charaters = new Character[GaCaData.ALLPlayerCount];
	public int Person_Count;

	// 자리: Object_Number 100은 빈 자리.
	public Place[] Place = new Place[64];
	public int Place_Lv, Maximun_Place, Possible_Place;
	public int Ground_Number, Ground_Lv, Wall_Number, Wall_Lv;

	// 0: PC, 1: 책상, 2: 의자, 3: 방석, 4: 피규어, 5: 명찰
	public int[,] Personal_Item_Have_Quantoty = new int[6, 16];
	public int[,] Personal_Item_Possible_Quantoty = new int[6, 16];
	public int[] Furniture_Have_Quantoty = new int[21];
	public int[] Furniture_Possible_Quantoty = new int[21];
	public int[] Furniture_Wall_Have_Quantoty = new int[21];
	public int[] Furniture_Wall_Possible_Quantoty = new int[21];
	// 마지막 나라는 저장하지 않는다.
	public int[] Colony_Company = new int[10];
	public int[] Colony_Country = new int[7];
	public decimal[] Action_Count = new decimal[10];
	public decimal Action_Discount = 1, Personal_Discount = 1;

	// 작업 속도: (기본 + 개인 + 추가) * 배수
	public float WorkSpeed = 1, ClickSpeed = 1, Critical_Per = 1;
	public float Double_Work = 1, Double_Click = 1, Double_Critical = 1, Double_Honor = 1, Double_Fiver = 1;

	// 피버
	public bool FiverMode, DoubleMode;
	public float SavedFiver;
	public float default_fiver_time = 10, Add_Fiver_Time, Fiver_Per, Max_Fiver_Time = 10;

	public bool Sleep;
	public bool ActionWaiting, FirstMeal, Item_Setting;
	public string Event_Item_Name;
	public int Event_Item_Number;
	public decimal Event_value;
	public int Event_value_INT;//0: 골드, 1: 명예

	public int Selected_Person_Number = 100, Selected_Place_Number, Selected_P_Item_Category, Selected_P_Item_Number;
	public int Origin_Place_Number, Origin_Direction = 1;

	public int Popup_count;
	List<GameObject> popups = new List<GameObject>();

	public TalkingWindow TW;
	public Arch_Manager AM;
	public ActionPopup actionPopup;
	public Persol_Item_Popup persol_Item_Popup;
	public Popup_Person popup_Person;
	public Popup_Lock_Person popup_Lock_Person;
	public Popup_sale popup_sale;

	public UILabel EndingCount, DPS_label, Name_Input;
	public GameObject BTN_right, Sleepmode_label, Direction_Btn;
	public GameObject FirstFreeFood, Popup_Warning_Fooding, Package_Popup, popup_PersonNeed, popup_Warning_Select;
	public GameObject[] FreeFood = new GameObject[7];
	public GameObject Food_Window, GoldNeed_Window, PlaceNeed_Window, Buy_First_Window, CrystalBuy_Window, Ending_Window, Name_Window;

	public SpriteRenderer Wall;
	public SpriteRenderer[] Wall_Place = new SpriteRenderer[32];
	public GameObject[] Company_Mark = new GameObject[10];
	public GameObject[] Country_Mark = new GameObject[7];

	public void Awake()
	{
		me = this;
	}

	public void Start()
	{
		GaCaData.Load();
		DPSUpdate();
		SoundManager.me.BGM_Playing();
	}

	/// <summary>
	/// Seated artists work on by their work speed; sleep mode stops them until the next tap.
	/// </summary>
	public void Update()
	{
		if (FiverMode)
		{
			FiverSave(Time.deltaTime);
		}

		if (!Sleep)
		{
			foreach (Cartoonist c in Seated())
			{
				Work(c, Work_Speed(c) * Time.deltaTime);
			}
		}
	}

	/// <summary>
	/// Seconds of work an artist does in a second.
	/// </summary>
	float Work_Speed(Cartoonist c)
	{
		return (WorkSpeed + c.Personal_WorkSpeed + c.AddOn_WorkSpeed) * Double_Work;
	}

	/// <summary>
	/// A tap on a seat: every seated artist works on by its click speed, and sleep mode ends.
	/// </summary>
	public void Click()
	{
		SoundManager.me.Click();
		if (Sleep)
		{
			Sleep = false;
			Sleepmode_label.SetActive(false);
		}

		foreach (Cartoonist c in Seated())
		{
			Work(c, (ClickSpeed + c.Personal_ClickSpeed + c.AddOn_ClickSpeed) * Double_Click);
		}
	}

	/// <summary>
	/// The hired artists sitting on the open seats.
	/// </summary>
	IEnumerable<Cartoonist> Seated()
	{
		for (int i = 0; i < Maximun_Place; i++)
		{
			if (Place[i].Object_Number < 100)
			{
				yield return cartoonists[Place[i].Object_Number];
			}
		}
	}

	/// <summary>
	/// A work is done when time_now reaches the artist's NeedTime: it pays Get_value in gold, twice
	/// that on a critical, and PerHonor in fame.
	/// </summary>
	void Work(Cartoonist c, float time)
	{
		c.time_now += time;
		int NeedTime = CartoonistDB.cartoonistDB[c.Cartoonist_Number].NeedTime;
		if (c.time_now >= NeedTime)
		{
			c.time_now -= NeedTime;
			decimal value = c.Get_value;
			if (Random.Range(0f, 100f) < c.Critical)
			{
				value *= 2;
				SoundManager.me.Critical();
			}

			c.toon_count++;
			PlayerPrefs.SetString(string.Format("Person_{0:000}_toon_count", c.Cartoonist_Number), c.toon_count.ToString());
			GetGold(value);
			GetHonor((decimal)(c.PerHonor * Double_Honor), true);
		}
	}

	/// <summary>
	/// Gold a second of the seated artists: each one's work value over the seconds a work takes.
	/// </summary>
	public decimal GetDPS()
	{
		decimal dps = 0;
		foreach (Cartoonist c in Seated())
		{
			dps += c.Get_value * (decimal)Work_Speed(c) / CartoonistDB.cartoonistDB[c.Cartoonist_Number].NeedTime;
		}
		return dps;
	}

	public void DPSUpdate()
	{
		DPS_label.text = GaCaData.GToS(GetDPS(), 9) + "/" + Localization.Get("Sec");
	}

	/// <summary>
	/// Fever for Time seconds, or that much longer when Add: work goes twice as fast, four times with
	/// DoubleMode.
	/// </summary>
	public void FiverModeStart(float Time, bool Add)
	{
		SavedFiver = Add ? SavedFiver + Time : Time;
		FiverSave(0f);
	}

	/// <summary>
	/// Takes Spent seconds off the fever and keeps the rest in PlayerPrefs "FiverSave"; Load passes 0 to
	/// resume a saved fever. When none is left, fever and double mode end. The gold a second shown
	/// follows the work speed.
	/// </summary>
	public void FiverSave(float Spent)
	{
		float Old_Work = Double_Work;
		SavedFiver -= Spent;
		if (SavedFiver > 0f)
		{
			if (!FiverMode)
			{
				FiverMode = true;
				SoundManager.me.Fast();
			}
			Double_Work = Double_Click = DoubleMode ? 4 : 2;
		}
		else
		{
			SavedFiver = 0f;
			FiverMode = false;
			DoubleMode = false;
			Double_Work = Double_Click = 1;
			SoundManager.me.Normal();
		}
		PlayerPrefs.SetFloat("FiverSave", SavedFiver);
		if (Double_Work != Old_Work)
		{
			DPSUpdate();
		}
	}

	public void GetGold(decimal value)
	{
		Gold += value;
		GaCaData.GoldSave();
	}

	public void GoldSpend(decimal value)
	{
		Gold -= value;
		GaCaData.GoldSave();
	}

	public void GetCrystal(decimal value)
	{
		Crystal += value;
		GaCaData.Save_Crystal();
	}

	/// <summary>
	/// With Recheck, every artist checks again whether it may join.
	/// </summary>
	public void GetHonor(decimal value, bool Recheck)
	{
		Honor += value;
		GaCaData.HonorSave();
		if (Recheck)
		{
			Possible_Check();
		}
	}

	/// <summary>
	/// Every artist checks again whether it may join.
	/// </summary>
	void Possible_Check()
	{
		for (int i = 0; i < cartoonists.Length; i++)
		{
			cartoonists[i].Possible_Check();
		}
	}

	/// <summary>
	/// Opening stacks the popup; closing hides the given one, or the top one when target is null. With
	/// none left, play goes back to normal.
	/// </summary>
	public void Popup(GameObject target, bool open)
	{
		if (open)
		{
			popups.Remove(target);
			popups.Add(target);
			target.SetActive(true);
		}
		else
		{
			if (target == null && popups.Count > 0)
			{
				target = popups[popups.Count - 1];
			}
			if (target != null)
			{
				popups.Remove(target);
				target.SetActive(false);
			}
		}

		Popup_count = popups.Count;
		if (Popup_count == 0)
		{
			GS = GameState.Normal;
		}
	}

	public void PopupAllClose()
	{
		foreach (GameObject popup in popups)
		{
			popup.SetActive(false);
		}
		popups.Clear();
		Popup_count = 0;
		GS = GameState.Normal;
	}

	public void Open_GoldNeed()
	{
		Popup(GoldNeed_Window, true);
	}

	public void Open_PlaceNeed()
	{
		Popup(PlaceNeed_Window, true);
	}

	public void Open_Buy_First()
	{
		Popup(Buy_First_Window, true);
	}

	public void Open_CrystalBuy_Window()
	{
		Popup(CrystalBuy_Window, true);
	}

	public void Open_Food_Window()
	{
		Popup(Food_Window, true);
	}

	public void Close_PersonInfo()
	{
		Popup(popup_Lock_Person.gameObject, false);
	}

	public void GoToEnding()
	{
		SoundManager.me.BGM_Endinging(true);
		Popup(Ending_Window, true);
	}

	public void Sale()
	{
		popup_sale.Setup();
		Popup(popup_sale.gameObject, true);
	}

	/// <summary>
	/// A running fever ends first, so the new game does not resume it.
	/// </summary>
	public void Resetting()
	{
		FiverModeStart(0f, false);
		GaCaData.Reset();
		Application.LoadLevel("00_Dalnenia_Title");
	}

	/// <summary>
	/// Naming window for the artist Selected_Person_Number; NameOK hires it.
	/// </summary>
	public void NameOpen()
	{
		Name_Input.text = string.Empty;
		Popup(Name_Window, true);
	}

	/// <summary>
	/// Hires the artist with the typed title and seats it on the first empty seat, as Load seats one.
	/// </summary>
	public void NameOK()
	{
		int Number = Selected_Person_Number;
		SoundManager.me.LevelUP();
		cartoonists[Number].Level = 1;
		cartoonists[Number].toon_name = Name_Input.text;
		GaCaData.Save_Person(Number, 1);
		PlayerPrefs.SetString(string.Format("Person_{0:000}_toon_name", Number), Name_Input.text);
		Person_Count++;
		PlayerPrefs.SetInt("Person_Count", Person_Count);

		for (int i = 0; i < Maximun_Place; i++)
		{
			if (Place[i].Empty)
			{
				Place[i].PlaceSetting(Number, true);
				Possible_Place--;
				break;
			}
		}

		Popup(Name_Window, false);
		cartoonists[Number].Data_caculate();
		cartoonists[Number].TextUpdate();
		Possible_Check();
		DPSUpdate();
	}

	/// <summary>
	/// Equip mode: the next tap on an artist's seat puts the selected item on.
	/// </summary>
	public void Item_Setting_Ready()
	{
		PopupAllClose();
		GS = GameState.Pause;
		Item_Setting = true;
		for (int i = 0; i < Maximun_Place; i++)
		{
			Place[i].Equip_Ready();
		}
	}

	public void Item_Setting_Fin()
	{
		Item_Setting = false;
		GS = GameState.Normal;
		Personal_Item_Category.me.TextUpdate(Selected_P_Item_Category);
	}

	/// <summary>
	/// Move mode for an artist (its number) or a furniture (100 + its index): the next tap on a seat
	/// puts it there. The artist's seat is freed by Place.Move_Ready, which counts it as open again.
	/// </summary>
	public void Move_Start(int Number)
	{
		PopupAllClose();
		GS = GameState.Pause;
		Item_Setting = false;
		Selected_Person_Number = Number;
		if (Number < 100)
		{
			Possible_Place--;
		}
		for (int i = 0; i < Maximun_Place; i++)
		{
			Place[i].Move_Ready();
		}
	}

	/// <summary>
	/// Shows the turn buttons by the seat just set; taps on seats do nothing until Direction_Select
	/// ends the move.
	/// </summary>
	public void Direction_Ready()
	{
		GS = GameState.Play;
		Direction_Btn.transform.position = Place[Selected_Place_Number].transform.position;
		Direction_Btn.SetActive(true);
	}

	public void Direction_Select(int direction)
	{
		Place[Selected_Place_Number].Direction_Setting(direction);
		Direction_Btn.SetActive(false);
		Selected_Person_Number = 100;
		GS = GameState.Normal;
	}

	/// <summary>
	/// One second more of fever time for each placed furniture.
	/// </summary>
	public void Furniture_ADD(int Number, bool Add)
	{
		Add_Fiver_Time += Add ? 1 : -1;
		if (!FiverMode)
		{
			Max_Fiver_Time = (default_fiver_time + Add_Fiver_Time) * (100 + Fiver_Per) / 100 * Double_Fiver;
		}
	}

	public void Ground_Change(int Number)
	{
		for (int i = 0; i < Place.Length; i++)
		{
			Place[i].GroundSetting(Number);
		}
	}

	public void Wall_Change(int Number)
	{
		Wall.sprite = GameData.me.Wall[Number];
	}

	/// <summary>
	/// The office of level Lv shows half as many wall slots as it has seats, each with its saved wall
	/// furniture: 100 is empty, above 100 is furniture Number - 100.
	/// </summary>
	public void Wall_Setting(int Lv)
	{
		for (int i = 0; i < Wall_Place.Length; i++)
		{
			int Number = PlayerPrefs.GetInt(string.Format("Wall_{0:000}_Number", i), 100);
			Wall_Place[i].gameObject.SetActive(i < GaCaData.Possible_PlaceNumber[Lv] / 2);
			Wall_Place[i].sprite = Number > 100 ? GameData.me.Funiture_Wall[Number - 100] : null;
		}
	}

	/// <summary>
	/// Shows the marker of an owned company (Category 0) or country (Category 1).
	/// </summary>
	public void ColonyCheck(bool FirstOrNot, int Category, int Number)
	{
		if (Category == 0)
		{
			Company_Mark[Number].SetActive(Colony_Company[Number] > 0);
		}
		else
		{
			Country_Mark[Number].SetActive(Colony_Country[Number] > 0);
		}
	}
}
