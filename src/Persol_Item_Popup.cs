/*
 * Fills in and opens the detail popup for the personal item selected in MainPublisher by
 * Selected_P_Item_Category and Selected_P_Item_Number. Show maps categories 0 to 5 to one of six
 * images, a GameData sprite array and a GaCaData stat table, sets the localized name key and bonus
 * text, then calls Count_Update. Count_Update shows how many copies are free out of how many are
 * owned, then calls PlaceCheck. PlaceCheck scans the occupied places and lists in used_list each
 * cartoonist whose slot for this category holds this item.
 */
using UnityEngine;

public class Persol_Item_Popup : MonoBehaviour {

	public int Category_Number; 
	public int Item_Number;
	public float Get_value;
	public decimal Price;
    public UI2DSprite[] main_image;
	
	public UISlider MainSlider;

    public UILabel label_Category;
    public UILabel label_GetValue;
	public UILabel label_Quantity;
	public UILabel label_Level;
    public UILocalize label_item_name_key;
    int Used_Item_Number;

    /// <summary>
    /// used_list, PlaceNum and PersonNum are parallel arrays: slot j refers to the same cartoonist
    /// in all three, and a PersonNum of 100 marks an empty slot.
    /// </summary>
    public Used_List[] used_list = new Used_List[30];
    public Place[] PlaceNum = new Place[30];
    public int[] PersonNum = new int[30];
	
	public void Show()
	{
        Category_Number = MainPublisher.me.Selected_P_Item_Category;
        Item_Number = MainPublisher.me.Selected_P_Item_Number;

        SoundManager.me.Pop();

        // Hides the first six images and re-shows only the one for the current category, so
        // main_image needs at least six entries.
        for (int i = 0; i < 6; i++)
        {
            main_image[i].gameObject.SetActive(false);
        }


		main_image[Category_Number].gameObject.SetActive(true);
		switch(Category_Number)
		{
			case 0:
				main_image[Category_Number].sprite2D = GameData.me.PC[Item_Number];
				Get_value = GaCaData.Speed_PerPC[Item_Number];
				label_Category.text = Localization.Get("PC");
				break;
			case 1:
				main_image[Category_Number].sprite2D = GameData.me.Desk[Item_Number];
				Get_value = GaCaData.Speed_PerDesk[Item_Number];
				label_Category.text = Localization.Get("Desk");
				break;
			case 2:
				main_image[Category_Number].sprite2D = GameData.me.Chair[Item_Number];
				Get_value = GaCaData.Critical_PerChair[Item_Number];
				label_Category.text = Localization.Get("Chair");
				break;
			case 3: 
				main_image[Category_Number].sprite2D = GameData.me.Cushion[Item_Number];
				Get_value = GaCaData.MaxFiverTime_PerCushion[Item_Number];
				label_Category.text = Localization.Get("Cushion");
				break;
			case 4: 
				main_image[Category_Number].sprite2D = GameData.me.Figure[Item_Number];
				Get_value = GaCaData.Honor_PerFigure[Item_Number];
				label_Category.text = Localization.Get("Figure");
				break;
			case 5: 
				main_image[Category_Number].sprite2D = GameData.me.NameTag[Item_Number];
				Get_value = GaCaData.Advantage_PerNameTag[Item_Number];
				label_Category.text = Localization.Get("NameTag");
				break;
		}

        // Both numbers are padded to three digits: category 2, item 5 gives
        // "Personal_Item_002_005". Turning the object off and on again lets UILocalize apply the
        // new key when it is enabled.
        label_item_name_key.key = string.Format("Personal_Item_{0:000}_{1:000}", Category_Number, Item_Number);
        label_item_name_key.gameObject.SetActive(false);
        label_item_name_key.gameObject.SetActive(true);

		label_Level.text = string.Format("LV.{0}", Item_Number);
		// The default is two decimals, so 1.5 shows as "+1.50". Categories 2, 3 and 5 then
		// overwrite this with a raw percent such as "+1.5%", and category 4 with a whole number
		// with group separators, such as "+1,500" for 1500 in an English culture.
		label_GetValue.text = Localization.Get(string.Format("Personal_Item_{0:000}_tip", Category_Number)) + string.Format("+{0:N2}",Get_value);
		
		if(Category_Number == 2 || Category_Number == 3 || Category_Number == 5)
		{
			label_GetValue.text = Localization.Get(string.Format("Personal_Item_{0:000}_tip", Category_Number)) + string.Format("+{0}%",Get_value);
		}
        else if (Category_Number == 4)
        {
            label_GetValue.text = Localization.Get(string.Format("Personal_Item_{0:000}_tip", Category_Number)) + string.Format("+{0:N0}", Get_value);
        }
        
		Count_Update();
		MainPublisher.me.Popup(gameObject,true);
	}
	
	public void Count_Update()
	{
        
		int KeepCount = MainPublisher.me.Personal_Item_Possible_Quantoty[this.Category_Number, this.Item_Number];
		int AllCount =  MainPublisher.me.Personal_Item_Have_Quantoty[this.Category_Number, this.Item_Number];

		label_Quantity.text = KeepCount + Localization.Get("UseQuantity") + AllCount + Localization.Get("Quantity");

		// The cast makes this float division, so 3 free out of 4 owned sets the slider to 0.75.
		MainSlider.value = (float)KeepCount / AllCount;
        
        PlaceCheck();
	}

    public void PlaceCheck()
    {
        // Resets all 30 slots: each entry is hidden, given its own index as Number, and marked
        // empty with 100.
        for (int k = 0; k < PersonNum.Length; k++)
        {
            used_list[k].gameObject.SetActive(false);
            used_list[k].Number = k;
            PersonNum[k] = 100;
            PlaceNum[k] = null;
        }


        for (int i = 0; i < MainPublisher.me.Maximun_Place; i++)
        {

            // An Object_Number below 100 means the place holds a cartoonist, and that number is
            // the index into cartoonists.
            if (MainPublisher.me.Place[i].Object_Number < 100)
            {
                switch (Category_Number)
                {
                    case 0:
                        Used_Item_Number = MainPublisher.me.cartoonists[MainPublisher.me.Place[i].Object_Number].PC_Number;
                        break;
                    case 1:
                        Used_Item_Number = MainPublisher.me.cartoonists[MainPublisher.me.Place[i].Object_Number].Desk_Number;
                        break;
                    case 2:
                        Used_Item_Number = MainPublisher.me.cartoonists[MainPublisher.me.Place[i].Object_Number].Chair_Number;
                        break;
                    case 3:
                        Used_Item_Number = MainPublisher.me.cartoonists[MainPublisher.me.Place[i].Object_Number].Cushion_Number;
                        break;
                    case 4:
                        Used_Item_Number = MainPublisher.me.cartoonists[MainPublisher.me.Place[i].Object_Number].Figure_Number;
                        break;
                    case 5:
                        Used_Item_Number = MainPublisher.me.cartoonists[MainPublisher.me.Place[i].Object_Number].NameTag_Number;
                        break;
                }

                Debug.Log(MainPublisher.me.Place[i].Object_Number + "번 작가는 - " + Used_Item_Number + "번 아이템을 사용중.");
                // Used_Item_Number is a field, so a Category_Number outside 0 to 5 would compare
                // against the value left from the previous place.
                if (Used_Item_Number == Item_Number)
                {
                    Debug.Log(MainPublisher.me.Place[i].Object_Number + "번 작가는 찾는 놈과 일치.");
                    // Takes the first empty slot. Once all 30 slots are filled, further matches
                    // are not listed.
                    for (int j = 0; j < PersonNum.Length; j++)
                    {
                        if (PersonNum[j] == 100)
                        {

                            PersonNum[j] = MainPublisher.me.Place[i].Object_Number;
                            PlaceNum[j] = MainPublisher.me.Place[i];
                            used_list[j].Setting(MainPublisher.me.Place[i].Object_Number);
                            break;
                        }
                    }
                }
            }

            
        }
        
    }
}
