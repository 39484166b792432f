// The engine's part of loading a scene, as Unity would deserialize it: builds the title and main scenes'
// objects and wires them. Each engine or NGUI field the scene would have filled gets a blank object named
// after its owner and field; art and sound are blank.
using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Host.Start installs Build as the engine's scene builder, so each Application.LoadLevel of the
/// title or main scene lands here; objects are made in order, and fields set by hand before a Fill
/// call are left as they are, because Fill only fills what is still null.
/// </summary>
public static class Scenes
{
	public const string Title = "00_Dalnenia_Title";
	public const string Main = "01_Dalnenia_Main";

	/// <summary>
	/// The names must match the literal level names passed to LoadLevel elsewhere; any other name
	/// throws, so a misspelt scene fails at load.
	/// </summary>
	public static void Build(string level)
	{
		if (level == Title)
			BuildTitle();
		else if (level == Main)
			BuildMain();
		else
			throw new ArgumentException("no scene named " + level);
	}

	static void BuildTitle()
	{
		// Arrays are sized before Fill because Fill only fills slots of an existing array and
		// leaves a null array null; the sizes match the item and furniture counts used by the main
		// scene, e.g. 16 PCs and 11 cushions.
		GameData data = Make<GameData>("GameData");
		data.Player_Animators = new RuntimeAnimatorController[GaCaData.ALLPlayerCount];
		data.PC = new Sprite[16];
		data.Desk = new Sprite[16];
		data.Chair = new Sprite[16];
		data.Cushion = new Sprite[11];
		data.Figure = new Sprite[16];
		data.NameTag = new Sprite[16];
		data.Funiture = new Sprite[21];
		data.Funiture_Wall = new Sprite[21];
		data.Place = new Sprite[21];
		data.Ground = new Sprite[21];
		data.Wall = new Sprite[21];
		data.Company = new Sprite[10];
		data.County = new Sprite[7];
		data.Effects = new GameObject[0];
		data.Click_EF = new GameObject[5];
		data.effect_Basic = new GameObject[5];
		// One zero-length array is shared by all three fields, so Fill has no slots to fill in any
		// of them.
		data.coins = data.crystals = data.likes = new Coin[0];
		Fill(data);

		SoundManager sound = Make<SoundManager>("SoundManager");
		sound.CH = new AudioSource[10];
		sound.event_Sound = new AudioClip[10];
		sound.action_Sound = new AudioClip[9];
		Fill(sound);

		Fill(Make<GoogleSavedGames>("GoogleSavedGames"));
		Make<SystemLanguageSelector>("SystemLanguageSelector");
		Make<Lobby>("Lobby");
		// Ten seats on the floor, two on the wall.
		for (int i = 0; i < 12; i++)
		{
			Place_Title seat = Make<Place_Title>(string.Format("Place_Title_{0:00}", i));
			seat.Ground_Wall = i < 10;
			// Fill runs before the seat's Person_Set is shown, because Fill leaves every blank
			// GameObject hidden.
			Fill(seat);
			seat.Person_Set.SetActive(true);
		}
	}

	static void BuildMain()
	{
		// MainPublisher comes first, so its me is set before any other script wakes.
		MainPublisher main = Make<MainPublisher>("MainPublisher");
		QuestManager quest = Make<QuestManager>("QuestManager");
		quest.count = new int[9];
		Fill(quest);
		Make<VideoAD>("VideoAD");
		Make<UM_Billing>("UM_Billing");
		Make<GameCenterSave>("GameCenterSave");
		// Assigned before the final Fill(main), which then leaves this field alone; the same holds
		// for TW and the popups below.
		main.AM = Make<Arch_Manager>("Arch_Manager");
		Fill(main.AM);

		// Artist 1's first appearance: three lines, then naming.
		main.TW = Make<TalkingWindow>("TalkingWindow");
		main.TW.Tutorial_Events = new Scenario[0];
		Scenario scenario = Make<Scenario>("Scenario_Cartoonist_001");
		scenario.SpeakerNumber = new int[] { 0, 1 };
		scenario.SpeakerAction = new SpeakerAction[] { SpeakerAction.Talk, SpeakerAction.Speaker, SpeakerAction.Talk };
		scenario.ShowItem_Number = new int[0];
		scenario.FinishEventMethod = "NameOpen";
		// Stored in slot 1 before Fill(main.TW), so Fill sees the slot taken and does not put a
		// blank there.
		main.TW.Cartoonist_Events_A[1] = scenario;
		Fill(scenario);
		Fill(main.TW);

		// One result window is shared by the action popup and the sale popup.
		EventResultWindow result = Window<EventResultWindow>("EventResultWindow");
		main.actionPopup = Window<ActionPopup>("ActionPopup");
		main.actionPopup.resultWindow = result;
		// ActionEvent is not a blank type, so Fill(actionPopup) leaves these nine slots null until
		// the loop below fills them.
		main.actionPopup.actionEvent = new ActionEvent[9];
		main.popup_sale = Window<Popup_sale>("Popup_sale");
		main.popup_sale.resultWindow = result;
		main.popup_Person = Window<Popup_Person>("Popup_Person");
		main.popup_Person.Personal_Item_LV = new UILabel[6];
		main.popup_Person.Personal_Item_name = new UILabel[6];
		main.popup_Person.Personal_Item_image = new UI2DSprite[6];
		main.popup_Lock_Person = Window<Popup_Lock_Person>("Popup_Lock_Person");
		main.persol_Item_Popup = Window<Persol_Item_Popup>("Persol_Item_Popup");
		main.persol_Item_Popup.main_image = new UI2DSprite[6];
		foreach (Component window in new Component[] { result, main.actionPopup, main.popup_sale, main.popup_Person, main.popup_Lock_Person, main.persol_Item_Popup })
			Fill(window);
		BuildOptions();

		Interior_Item_Category interior = Make<Interior_Item_Category>("Interior_Item_Category");
		interior.Furniture_Quantity = new UILabel[21];
		Fill(interior);
		Personal_Item_Category shop = Make<Personal_Item_Category>("Personal_Item_Category");
		// Fill must run before Items, since Items parents each item under Tap_windows[category]
		// and would fail on a null slot.
		shop.Tap_windows = new GameObject[6];
		Fill(shop);
		// Categories 0 to 5 are PC, desk, chair, cushion, figure and name tag, with the counts
		// GameData's sprite arrays use.
		shop.PC_Items = Items(shop, 0, 16);
		shop.Desk_Items = Items(shop, 1, 16);
		shop.Chair_Items = Items(shop, 2, 16);
		shop.Cushion_Items = Items(shop, 3, 11);
		shop.Figure_Items = Items(shop, 4, 16);
		shop.NameTag_Items = Items(shop, 5, 16);

		for (int i = 0; i < main.cartoonists.Length; i++)
		{
			main.cartoonists[i] = Make<Cartoonist>(string.Format("Cartoonist_{0:000}", i));
			// Set before Fill, which names the blanks after the object, e.g.
			// Cartoonist_007.label_Level.
			main.cartoonists[i].Cartoonist_Number = i;
			Fill(main.cartoonists[i]);
		}
		// Eight seats a row.
		for (int i = 0; i < main.Place.Length; i++)
		{
			main.Place[i] = Make<Place>(string.Format("Place_{0:000}", i));
			main.Place[i].Place_Number = i;
			// Seat 19 goes to (3, -2, 0): column 19 % 8 = 3, row 19 / 8 = 2, rows running
			// downward.
			main.Place[i].transform.position = new Vector3(i % 8, -(i / 8), 0);
			Fill(main.Place[i]);
		}
		for (int i = 0; i < main.actionPopup.actionEvent.Length; i++)
		{
			main.actionPopup.actionEvent[i] = Make<ActionEvent>(string.Format("ActionEvent_{0}", i));
			main.actionPopup.actionEvent[i].Item_Number = i;
			Fill(main.actionPopup.actionEvent[i]);
			// Shown only after Fill, since Fill makes LockBG hidden.
			main.actionPopup.actionEvent[i].LockBG.SetActive(true);
		}
		Fill(Make<Place_Loading>("Place_Loading"));
		Make<SplitTest>("SplitTest");
		// charaters is filled by the seats as artists sit down.
		Fill(main, "charaters");
	}

	/// <summary>
	/// The options window, hidden until opened. Each switch label sits on its own button, and the
	/// window's buttons show.
	/// </summary>
	static void BuildOptions()
	{
		Option_window option = Window<Option_window>("Option_window");
		// The four labels are set before Fill(option), so Fill does not replace them with plain
		// blanks.
		option.BGM_Label = SwitchLabel(option, "BGM");
		option.Sound_Label = SwitchLabel(option, "Sound");
		option.Manner_Label = SwitchLabel(option, "Manner");
		option.LowPhone_Label = SwitchLabel(option, "LowPhone");
		Fill(option);
		foreach (GameObject button in new GameObject[] { option.Drip_btn, option.Reset_btn, option.dalnenia_btn, option.Help_btn, option.Restore_btn, option.Tutofin_Btn })
			button.SetActive(true);
	}

	/// <summary>
	/// Builds a button named like Option_window.BGM_Switch under the window and a hidden label
	/// under the button, and returns the label, not the button.
	/// </summary>
	static GameObject SwitchLabel(Option_window option, string name)
	{
		GameObject button = new GameObject(string.Format("Option_window.{0}_Switch", name));
		button.transform.parent = option.transform;
		GameObject label = new GameObject(string.Format("Option_window.{0}_Label", name));
		label.transform.parent = button.transform;
		label.SetActive(false);
		return label;
	}

	static Personal_Items[] Items(Personal_Item_Category shop, int category, int count)
	{
		Personal_Items[] items = new Personal_Items[count];
		for (int i = 0; i < count; i++)
		{
			// Names run Personal_Item_0_00, Personal_Item_0_01 and so on, the category first and
			// the item index in two digits.
			items[i] = Make<Personal_Items>(string.Format("Personal_Item_{0}_{1:00}", category, i), shop.Tap_windows[category].transform);
			items[i].Category_Number = category;
			items[i].Item_Number = i;
			Fill(items[i]);
		}
		return items;
	}

	static T Make<T>(string name, Transform parent = null) where T : Component, new()
	{
		GameObject go = new GameObject(name);
		// A null parent leaves the object at the root.
		go.transform.parent = parent;
		return go.AddComponent<T>();
	}

	/// <summary>A popup: hidden until it is opened.</summary>
	static T Window<T>(string name) where T : Component, new()
	{
		T window = Make<T>(name);
		window.gameObject.SetActive(false);
		return window;
	}

	/// <summary>
	/// Gives each unassigned engine or NGUI field (and each array slot of a sized array) a blank object
	/// named after its owner and field. A GameObject starts hidden; a seat's character and a used-list
	/// row get their own fields filled too.
	/// </summary>
	static void Fill(Component owner, params string[] skip)
	{
		foreach (FieldInfo field in owner.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			// A skipped field keeps whatever it holds, null included.
			if (Array.IndexOf(skip, field.Name) >= 0)
				continue;
			string name = owner.gameObject.name + "." + field.Name;
			// Only null slots of an existing array are filled, each named like Owner.field[3]; a
			// filled slot or a null array is left untouched.
			if (field.FieldType.IsArray && Blank(field.FieldType.GetElementType()))
			{
				Array slots = (Array)field.GetValue(owner);
				for (int i = 0; slots != null && i < slots.Length; i++)
				{
					if (slots.GetValue(i) == null)
						slots.SetValue(MakeBlank(field.FieldType.GetElementType(), string.Format("{0}[{1}]", name, i), owner.transform), i);
				}
			}
			else if (Blank(field.FieldType) && field.GetValue(owner) == null)
			{
				field.SetValue(owner, MakeBlank(field.FieldType, name, owner.transform));
			}
		}
	}

	static bool Blank(Type type)
	{
		// A blank type is a UnityEngine.Object from the engine's own assembly, or one of the two
		// game scripts Character and Used_List.
		return typeof(UnityEngine.Object).IsAssignableFrom(type)
			&& (type.Assembly == typeof(GameObject).Assembly || type == typeof(Character) || type == typeof(Used_List));
	}

	static object MakeBlank(Type type, string name, Transform parent)
	{
		// An asset type such as Sprite or AudioClip is created bare with a name and no GameObject.
		if (!typeof(Component).IsAssignableFrom(type) && type != typeof(GameObject))
		{
			UnityEngine.Object blank = (UnityEngine.Object)Activator.CreateInstance(type);
			blank.name = name;
			return blank;
		}
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		if (type == typeof(GameObject))
		{
			go.SetActive(false);
			return go;
		}
		// A Transform field gets the new child object's own transform.
		if (type == typeof(Transform))
			return go.transform;
		// The type is only known at run time, so the generic AddComponent is called through
		// reflection.
		Component component = (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
		// Only Character and Used_List come from outside the engine's assembly, so only they get
		// their own fields filled; their fields are engine types, which ends the recursion.
		if (type.Assembly != typeof(GameObject).Assembly)
			Fill(component);
		return component;
	}
}
