/*
 * Runs one shop entry for a personal item, identified by a category from 0 to 5 and a level index.
 * Start works out the price and the stat bonus from the GaCaData tables, fills the labels and
 * picks the sprite. Update keeps the affordability flag current while the game is in Normal state.
 * Buy spends gold, adds one copy to both the owned and the free counts in MainPublisher, saves,
 * reprices and then runs OnClick.
 */
using UnityEngine;

public class Personal_Items : MonoBehaviour {
	
	public int Category_Number, Item_Number;
	public float Get_value;
	public decimal Price;

	public UISlider MainSlider;
	public UILabel label_Price;
	public UILabel label_GetValue;
	public UILabel label_Quantity;
	public UILabel label_Level;
	public UILocalize label_item_name_key;
	public bool Equip_Possible;
	public bool Possible;

	public GameObject Lock_BG, Possible_sprite;

	public UI2DSprite main_image;

	
	/// <summary>
	/// Takes the stat bonus from the table that matches the category; a category outside 0 to 5
	/// leaves Get_value unchanged.
	/// </summary>
	public void Data_caculate()
	{
		switch(Category_Number)
		{
		case 0:
			Get_value = GaCaData.Speed_PerPC[Item_Number];
			break;
		case 1:
			Get_value = GaCaData.Speed_PerDesk[Item_Number];
			break;
		case 2:
			Get_value = GaCaData.Critical_PerChair[Item_Number];
			break;
		case 3:
			Get_value = GaCaData.MaxFiverTime_PerCushion[Item_Number];
			break;
		case 4:
			Get_value = GaCaData.Honor_PerFigure[Item_Number];
			break;
		case 5:
			Get_value = GaCaData.Advantage_PerNameTag[Item_Number];
			break;
		}
	}

	/// <summary>
	/// The base price is multiplied by the shared discount, then doubled once for each copy already
	/// owned, and capped at the literal below. Example: base 100, discount 1 and three copies owned
	/// give 100, 200, 400, 800, so the label shows 800 as formatted by GToS.
	/// </summary>
	public void Price_Calculate()
	{
		Price = GaCaData.Price_Per_Personal_Item[Category_Number, Item_Number] 
			* MainPublisher.me.Personal_Discount;

		if (MainPublisher.me.Personal_Item_Have_Quantoty[Category_Number, Item_Number] > 0) {
			for(int j=0;j<MainPublisher.me.Personal_Item_Have_Quantoty[Category_Number, Item_Number];j++) {
				Price *= 2;

				if(Price > 9999000000000000000000000000m) {
					Price = 9999000000000000000000000000m;
					break;
				}
			}
		}

		label_Price.text = GaCaData.GToS (Price, 8);
	}

	public void Start () 
	{

		Price_Calculate ();
		Data_caculate ();

		label_item_name_key.key = string.Format ("Personal_Item_{0:000}_{1:000}", Category_Number, Item_Number);
		// Switching the label object off and on lets the localize component apply the key just
		// assigned.
		label_item_name_key.gameObject.SetActive (false);
		label_item_name_key.gameObject.SetActive (true);
		
		label_Level.text = string.Format ("LV.{0}", Item_Number);
		label_GetValue.text = string.Format (
			Localization.Get (string.Format ("Personal_Item_{0:000}_tip", Category_Number)) + 
			string.Format ("+{0:N0}", Get_value));

		// Categories 2, 3 and 5 show the bonus as a percent; the others keep the N0 text built
		// above.
		if(Category_Number == 2 || Category_Number == 3 || Category_Number == 5)
			label_GetValue.text = string.Format (
				Localization.Get (string.Format ("Personal_Item_{0:000}_tip", Category_Number)) + 
				string.Format ("+{0}%", Get_value));
		else if (Category_Number == 3)
			label_GetValue.text = string.Format (
				Localization.Get (string.Format ("Personal_Item_{0:000}_tip", Category_Number)) + 
				string.Format ("+{0}", Get_value) + Localization.Get("Sec"));
		else if (Category_Number == 4)
			label_GetValue.text = string.Format (
				Localization.Get (string.Format ("Personal_Item_{0:000}_tip", Category_Number)) + 
				string.Format ("+{0:N0}", Get_value));
		
		TextUpdate ();
		Possible_Check ();
		
		switch (Category_Number)
		{
			case 0:
				main_image.sprite2D = GameData.me.PC [Item_Number];
				break;
			case 1:
				main_image.sprite2D = GameData.me.Desk [Item_Number];
				break;
			case 2:
				main_image.sprite2D = GameData.me.Chair [Item_Number];
				break;
			case 3:
				main_image.sprite2D = GameData.me.Cushion [Item_Number];
				break;
			case 4:
				main_image.sprite2D = GameData.me.Figure [Item_Number];
				break;
			case 5:
				main_image.sprite2D = GameData.me.NameTag [Item_Number];
				break;
		}
	}

	public void Update()
	{
		if (MainPublisher.me.GS == GameState.Normal) {
			Possible_Check();
		}
	}
	
	/// <summary>
	/// Buying needs gold of at least Price + 1, so gold exactly equal to the price counts as not
	/// affordable.
	/// </summary>
	public void Possible_Check()
	{
		if(MainPublisher.me.Gold >= Price + 1) {
			Possible = true;
			Possible_sprite.SetActive (true);
		} else {
			Possible = false;
			Possible_sprite.SetActive (false);
		}
	}
	
	public void TextUpdate()
	{
		// KeepCount is the count still free to equip and AllCount the count owned; the slider
		// shows free over owned.
		int KeepCount = MainPublisher.me.Personal_Item_Possible_Quantoty [Category_Number, Item_Number];
		int AllCount = MainPublisher.me.Personal_Item_Have_Quantoty [Category_Number, Item_Number];
		label_Quantity.text = string.Format ("{0}" + Localization.Get ("UseQuantity") + "{1}" + Localization.Get ("Quantity"), KeepCount, AllCount);
		// Whenever KeepCount is 0, the else branch below overwrites this value with 0.
		MainSlider.value = (float)KeepCount / AllCount;
		if (KeepCount > 0)
			Equip_Possible = true;
		else 
		{
			Equip_Possible = false;
			MainSlider.value = 0;
		}

		// An item with no copies is shown locked, with its quantity slider and label hidden.
		if (AllCount > 0) 
		{
			Lock_BG.SetActive (false);
			MainSlider.gameObject.SetActive (true);
			label_Quantity.gameObject.SetActive (true);
		} 
		else 
		{
			Lock_BG.SetActive (true);
			MainSlider.gameObject.SetActive (false);
			label_Quantity.gameObject.SetActive (false);
		}
	}
	
	public void Buy()
	{
		if (Possible) 
		{
			SoundManager.me.LevelUP ();
			MainPublisher.me.GoldSpend(Price);
			// Both counts rise together, because a new copy is owned and also free to equip.
			MainPublisher.me.Personal_Item_Have_Quantoty[Category_Number, Item_Number]++;
			MainPublisher.me.Personal_Item_Possible_Quantoty[Category_Number, Item_Number]++;

			Personal_Item_Category.me.TextUpdate(Category_Number);
			GaCaData.Save_Personal_Item(Category_Number, Item_Number);

			// Repricing after the count rises makes the next copy cost twice as much.
			Price_Calculate ();
			OnClick ();

			// The first copy of this item unlocks achievement 37 plus the category number, e.g. 39
			// for category 2.
			if(MainPublisher.me.Personal_Item_Have_Quantoty[Category_Number, Item_Number] == 1)
			{
				MainPublisher.me.AM.Arch_Get(37+Category_Number);
			}

		} 
		else
		{
			MainPublisher.me.Open_GoldNeed();
		}
	}
	
	/// <summary>
	/// Records this item as the selection. It then starts equipping if a free copy exists, shows
	/// the popup if every owned copy is in use, or shows the buy-first prompt if no copy is owned.
	/// </summary>
	public void OnClick()
	{
		MainPublisher.me.Selected_P_Item_Category = Category_Number;
		MainPublisher.me.Selected_P_Item_Number = Item_Number;
		if (Equip_Possible) 
		{
			Setting();
		} 
		else if(MainPublisher.me.Personal_Item_Have_Quantoty[Category_Number, Item_Number] > 0)
		{
			MainPublisher.me.persol_Item_Popup.Show ();
		}
		else
		{
			MainPublisher.me.Open_Buy_First ();
		}
	}
	
	public void Setting()
	{
		MainPublisher.me.Selected_P_Item_Category = Category_Number;
		MainPublisher.me.Selected_P_Item_Number = Item_Number;
		MainPublisher.me.Item_Setting_Ready ();
	}
}
