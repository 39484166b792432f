/*
 * Manages one seat on the floor. The seat holds an artist, furniture or nothing, and PlaceSetting
 * saves its contents to PlayerPrefs. Personal_Item_Setting and Personal_Item_Collect equip and
 * unequip the seated artist's six personal items, moving counts between the free pool in
 * MainPublisher and the artist's stats. OnClick, which acts in Pause state, applies the placing
 * rules: moving an artist, swapping it with another artist or with furniture, or swapping one item
 * in item-setting mode. It relies on the origin seat that Move_Ready recorded.
 */
using UnityEngine;

public class Place : MonoBehaviour {

	public int Place_Number;
	public bool Empty;
	/// <summary>
	/// 100 marks an empty seat; a value below 100 is an artist index, and a value above 100 is 100
	/// plus a furniture index.
	/// </summary>
	public int Object_Number = 100;
	public int Direction = 1;
	public Transform Base;
	public SpriteRenderer Ground, Desk, PC, Chair, Cushion, Figure, Obj;
	public GameObject Person_Set;
	public Character character;

	public BoxCollider2D collider;
	
	/// <summary>
	/// Clears the seat and raises the shared count of free seats; the saved PlayerPrefs entry is
	/// left as it is.
	/// </summary>
	public void MakeEmpty() 
	{
		Object_Number = 100;
		Empty = true;
		Person_Set.SetActive (false);
		Obj.gameObject.SetActive(false);
		MainPublisher.me.Possible_Place++;
	}
	
	/// <summary>
	/// Puts the artist, furniture or emptiness given by Main_Number into the seat, plays the
	/// placing effect and sound, and saves the choice under this seat's number.
	/// </summary>
	public void PlaceSetting(int Main_Number, bool FirstOrNot)
	{
		GameData.Make_OBJ(GameData.me.effect_Basic, ref GameData.effect_Basic_Number, transform.position, true);
		Object_Number = Main_Number;
		SoundManager.me.PlaceSetting ();
		Empty = false;

		if(Main_Number < 100)
		{
			MainPublisher.me.charaters[Main_Number] = character;
			character.anim.runtimeAnimatorController = 
				GameData.me.Player_Animators[Main_Number];

			// When FirstOrNot is true, as on first setup, each equipped item's free count drops by
			// one and its bonus is added. On a move it is false: the counts are raised here first
			// so that the decrement in Personal_Item_Setting nets to zero, and the bonuses, which
			// are already counted, are left alone.
			if(!FirstOrNot)
			{
				MainPublisher.me.Personal_Item_Possible_Quantoty[0, MainPublisher.me.cartoonists[Main_Number].PC_Number] ++;
				MainPublisher.me.Personal_Item_Possible_Quantoty[1, MainPublisher.me.cartoonists[Main_Number].Desk_Number] ++;
				MainPublisher.me.Personal_Item_Possible_Quantoty[2, MainPublisher.me.cartoonists[Main_Number].Chair_Number] ++;
				MainPublisher.me.Personal_Item_Possible_Quantoty[3, MainPublisher.me.cartoonists[Main_Number].Cushion_Number] ++;
				MainPublisher.me.Personal_Item_Possible_Quantoty[4, MainPublisher.me.cartoonists[Main_Number].Figure_Number] ++;
				MainPublisher.me.Personal_Item_Possible_Quantoty[5, MainPublisher.me.cartoonists[Main_Number].NameTag_Number] ++;
			}

			Personal_Item_Setting(0, MainPublisher.me.cartoonists[Main_Number].PC_Number, FirstOrNot);
			Personal_Item_Setting(1, MainPublisher.me.cartoonists[Main_Number].Desk_Number, FirstOrNot);
			Personal_Item_Setting (2, MainPublisher.me.cartoonists [Main_Number].Chair_Number, FirstOrNot);
			Personal_Item_Setting (3, MainPublisher.me.cartoonists [Main_Number].Cushion_Number, FirstOrNot);
			Personal_Item_Setting (4, MainPublisher.me.cartoonists [Main_Number].Figure_Number, FirstOrNot);
			Personal_Item_Setting (5, MainPublisher.me.cartoonists [Main_Number].NameTag_Number, FirstOrNot);

			Person_Set.SetActive (true);
			Obj.gameObject.SetActive (false);
		}
		else if(Main_Number == 100)
		{
			MainPublisher.me.AM.Arch_Get(4);
			MakeEmpty();
		}
		else
		{
			// Placing furniture takes one copy from the free furniture count.
			MainPublisher.me.Furniture_Possible_Quantoty[Main_Number-100] --;
			MainPublisher.me.Furniture_ADD(Main_Number-100, true);
			Obj.sprite = GameData.me.Funiture[Main_Number - 100];
			Person_Set.SetActive (false);
			Obj.gameObject.SetActive(true);

			if(Interior_Item_Category.me != null)
			{
				Interior_Item_Category.me.TextUpdate(5);
			}
		}
		
		// Saved in every case, so a reload restores the artist, the furniture or the empty seat;
		// seat 7 uses the key Place_007_Number.
		PlayerPrefs.SetInt (string.Format ("Place_{0:000}_Number", Place_Number), Main_Number);
	}

	/// <summary>
	/// Flips the artist set and the furniture sprite through the sign of the x scale, where -1
	/// faces the other way, and saves the direction.
	/// </summary>
	public void Direction_Setting(int direction)
	{
		Person_Set.transform.localScale = new Vector3 (direction, 1, 1);
		character.Direction_Change (direction);
		
		Obj.transform.localScale = new Vector3 (direction, 1, 1);
		
		Direction = direction;
		
		
		PlayerPrefs.SetInt (string.Format ("Place_{0:000}_Direction", Place_Number), direction);
	}
	
	public void GroundSetting(int Number)
	{
		SoundManager.me.PlaceSetting ();
		Ground.sprite = GameData.me.Ground[Number];
	}

	/// <summary>
	/// Reverses the seated artist's current item in one category: the item goes back to the free
	/// pool and its bonus is subtracted, mirroring the bonus branch of Personal_Item_Setting.
	/// OnClick calls this first so that bonuses never stack. Category 3 changes the shared
	/// Fiver_Per instead of the artist, and category 5 refreshes the artist's derived data and
	/// text.
	/// </summary>
	public void Personal_Item_Collect(int Category_Number)
	{
		switch(Category_Number)
		{
		case 0:
			MainPublisher.me.Personal_Item_Possible_Quantoty[Category_Number, MainPublisher.me.cartoonists [Object_Number].PC_Number]++;
			MainPublisher.me.cartoonists [Object_Number].Personal_ClickSpeed -= 
				GaCaData.Speed_PerPC [MainPublisher.me.cartoonists [Object_Number].PC_Number];
			break;
		case 1:
			MainPublisher.me.Personal_Item_Possible_Quantoty[Category_Number, MainPublisher.me.cartoonists [Object_Number].Desk_Number]++;
			MainPublisher.me.cartoonists [Object_Number].Personal_WorkSpeed -= 
				GaCaData.Speed_PerDesk [MainPublisher.me.cartoonists [Object_Number].Desk_Number];
			break;
		case 2:
			MainPublisher.me.Personal_Item_Possible_Quantoty[Category_Number, MainPublisher.me.cartoonists [Object_Number].Chair_Number]++;
			MainPublisher.me.cartoonists [Object_Number].Personal_Critical_Per -= 
				GaCaData.Critical_PerChair [MainPublisher.me.cartoonists [Object_Number].Chair_Number];
			MainPublisher.me.cartoonists [Object_Number].CriticalCount();
			break;
		case 3:
			MainPublisher.me.Personal_Item_Possible_Quantoty[Category_Number, MainPublisher.me.cartoonists [Object_Number].Cushion_Number]++;
			MainPublisher.me.Fiver_Per -= GaCaData.MaxFiverTime_PerCushion[MainPublisher.me.cartoonists [Object_Number].Cushion_Number];
			if(!MainPublisher.me.FiverMode)
			{
				// The maximum fever time is recomputed only outside fever mode; for example, base
				// 10, no added time, Fiver_Per 20 and Double_Fiver 1 give 10 * 120 / 100 * 1 = 12.
				MainPublisher.me.Max_Fiver_Time = (MainPublisher.me.default_fiver_time + MainPublisher.me.Add_Fiver_Time) * (100+MainPublisher.me.Fiver_Per)/100 * MainPublisher.me.Double_Fiver;
			}
			break;
		case 4:
			MainPublisher.me.Personal_Item_Possible_Quantoty[Category_Number, MainPublisher.me.cartoonists [Object_Number].Figure_Number]++;
			MainPublisher.me.cartoonists [Object_Number].PerHonor -= 
				GaCaData.Honor_PerFigure [MainPublisher.me.cartoonists [Object_Number].Figure_Number];
			break;
		case 5:
			MainPublisher.me.Personal_Item_Possible_Quantoty[Category_Number, MainPublisher.me.cartoonists [Object_Number].NameTag_Number]++;
			MainPublisher.me.cartoonists [Object_Number].PerValue -= 
				GaCaData.Advantage_PerNameTag [MainPublisher.me.cartoonists [Object_Number].NameTag_Number]*0.01f;

			MainPublisher.me.cartoonists [Object_Number].Data_caculate();
			MainPublisher.me.cartoonists [Object_Number].TextUpdate();
			break;
		}
	}
	
	/// <summary>
	/// Equips an item on the seated artist: it takes one from the item's free count, shows its
	/// sprite, records the item on the artist and saves it under the artist's number. The third
	/// argument decides whether the bonus is added as well. Item 0 hides the sprite for the PC,
	/// chair, cushion and figure.
	/// </summary>
	public void Personal_Item_Setting(int Category_Number, int Item_Number, bool StatChange_Only_ImageChange)
	{
		GameData.Make_OBJ(GameData.me.effect_Basic, ref GameData.effect_Basic_Number, transform.position, true);

		SoundManager.me.PlaceSetting ();

		// The second argument is a random whole number from 7 to 12, because the integer
		// Random.Range excludes its upper bound.
		MainPublisher.me.charaters[Object_Number].Make_Chat(99, UnityEngine.Random.Range(7,13));

		MainPublisher.me.Personal_Item_Possible_Quantoty[Category_Number, Item_Number] --;
		switch(Category_Number)
		{
		case 0:
			if(Item_Number == 0)
			{
				PC.gameObject.SetActive(false);
			}
			else
			{
				PC.sprite = GameData.me.PC [Item_Number];
				PC.gameObject.SetActive(true);
			}
			
			MainPublisher.me.cartoonists[Object_Number].PC_Number = Item_Number;
			
			PlayerPrefs.SetInt (string.Format ("Person_{0:000}_PC_Number", Object_Number), Item_Number);
			if(StatChange_Only_ImageChange)
			{
				MainPublisher.me.cartoonists [Object_Number].Personal_ClickSpeed += GaCaData.Speed_PerPC [Item_Number];
			}
			break;
		case 1:
			// A desk is never removed: asking for desk 0 gives that count back and takes desk 1
			// instead, so the artist always has desk 1 or higher.
			if(Item_Number == 0)
			{
				MainPublisher.me.Personal_Item_Possible_Quantoty[Category_Number, Item_Number] ++;
				Item_Number = 1;
				MainPublisher.me.Personal_Item_Possible_Quantoty[Category_Number, Item_Number] --;
				
				Desk.sprite = GameData.me.Desk [Item_Number];
				Desk.gameObject.SetActive(true);
			}
			else 
			{
				Desk.sprite = GameData.me.Desk [Item_Number];
				Desk.gameObject.SetActive(true);
			}

			MainPublisher.me.cartoonists[Object_Number].Desk_Number = Item_Number;
			
			PlayerPrefs.SetInt (string.Format ("Person_{0:000}_Desk_Number", Object_Number), Item_Number);
			if(StatChange_Only_ImageChange)
			{
				MainPublisher.me.cartoonists [Object_Number].Personal_WorkSpeed += GaCaData.Speed_PerDesk [Item_Number];
			}
			break;
		case 2:
			if(Item_Number == 0)
			{
				Chair.gameObject.SetActive(false);
			}
			else
			{
				Chair.sprite = GameData.me.Chair [Item_Number];
				Chair.gameObject.SetActive(true);
			}
			
			MainPublisher.me.cartoonists[Object_Number].Chair_Number = Item_Number;
			
			PlayerPrefs.SetInt (string.Format ("Person_{0:000}_Chair_Number", Object_Number), Item_Number);
			if(StatChange_Only_ImageChange)
			{
				MainPublisher.me.cartoonists [Object_Number].Personal_Critical_Per += GaCaData.Critical_PerChair [Item_Number];
				MainPublisher.me.cartoonists [Object_Number].CriticalCount();
			}
			break;
		case 3:
			if(Item_Number == 0)
			{
				Cushion.gameObject.SetActive(false);
			}
			else
			{
				Cushion.sprite = GameData.me.Cushion [Item_Number];
				Cushion.gameObject.SetActive(true);
			}
			
			MainPublisher.me.cartoonists[Object_Number].Cushion_Number = Item_Number;
			
			PlayerPrefs.SetInt (string.Format ("Person_{0:000}_Cushion_Number", Object_Number), Item_Number);
			if(StatChange_Only_ImageChange)
			{
				// The cushion bonus goes into the shared Fiver_Per and not onto the artist, and
				// the fever time is refreshed in the same way as in Personal_Item_Collect.
				MainPublisher.me.Fiver_Per += GaCaData.MaxFiverTime_PerCushion [Item_Number];
				if(!MainPublisher.me.FiverMode)
				{
					MainPublisher.me.Max_Fiver_Time = (MainPublisher.me.default_fiver_time + MainPublisher.me.Add_Fiver_Time) * (100+MainPublisher.me.Fiver_Per)/100 * MainPublisher.me.Double_Fiver;
				}
			}
			break;
		case 4:
			if(Item_Number == 0)
			{
				Figure.gameObject.SetActive(false);
			}
			else
			{
				Figure.sprite = GameData.me.Figure [Item_Number];
				Figure.gameObject.SetActive(true);
			}
			
			MainPublisher.me.cartoonists[Object_Number].Figure_Number = Item_Number;
			
			PlayerPrefs.SetInt (string.Format ("Person_{0:000}_Figure_Number", Object_Number), Item_Number);
			if(StatChange_Only_ImageChange)
			{
				MainPublisher.me.cartoonists [Object_Number].PerHonor += GaCaData.Honor_PerFigure [Item_Number];
			}
			break;
		case 5:
			// Name tags have no sprite on the seat, so only the number and the saved value change.
			MainPublisher.me.cartoonists[Object_Number].NameTag_Number = Item_Number;
			PlayerPrefs.SetInt (string.Format ("Person_{0:000}_NameTag_Number", Object_Number), Item_Number);
			if(StatChange_Only_ImageChange)
			{
				// The table value is scaled by 0.01, so 5 adds 0.05 to PerValue, and then the
				// artist's derived data and text are recalculated.
				MainPublisher.me.cartoonists [Object_Number].PerValue += GaCaData.Advantage_PerNameTag [Item_Number]*0.01f;

				MainPublisher.me.cartoonists [Object_Number].Data_caculate();
				MainPublisher.me.cartoonists [Object_Number].TextUpdate();
			}
			break;
		}
	}
	
	/// <summary>
	/// Only the seat that holds the selected artist, a selection below 100, records itself as the
	/// origin seat and direction and then empties. Every seat's collider is enabled so that any
	/// seat can take the next click.
	/// </summary>
	public void Move_Ready()
	{
		if (MainPublisher.me.Selected_Person_Number < 100) 
		{
			if (Object_Number == MainPublisher.me.Selected_Person_Number) 
			{
				MainPublisher.me.Origin_Place_Number = Place_Number;
				MainPublisher.me.Origin_Direction = Direction;

				GameData.Make_OBJ(GameData.me.effect_Basic, ref GameData.effect_Basic_Number, transform.position, true);
				MakeEmpty();
			}
		}

		collider.enabled = true;
	}

	/// <summary>
	/// In item-setting mode, only seats with an artist become clickable.
	/// </summary>
	public void Equip_Ready()
	{
		if (Object_Number < 100) 
		{
			collider.enabled = true;
			GameData.Make_OBJ(GameData.me.effect_Basic, ref GameData.effect_Basic_Number, transform.position, true);
		}
	}
	
	/// <summary>
	/// In Normal state a click is only passed on to MainPublisher.Click. Placing and equipping
	/// happen only in Pause state, and DPSUpdate runs after every Pause click.
	/// </summary>
	public void OnClick()
	{
		if(GameState.Normal == MainPublisher.me.GS)
		{
			MainPublisher.me.Click();
		}
		else if (GameState.Pause == MainPublisher.me.GS) {

			SoundManager.me.PlaceSetting ();
			MainPublisher.me.Selected_Place_Number = Place_Number;

			if(!MainPublisher.me.Item_Setting)
			{
				if(Empty)
				{
					// Selection 100 means there is nothing to place, so clicking an empty seat
					// with it does nothing.
					if(MainPublisher.me.Selected_Person_Number != 100)
					{
						// Furniture from stock uses up a free seat. A moving artist instead marks
						// its origin seat as empty in PlayerPrefs, since Move_Ready has already
						// cleared that seat in the scene.
						if(MainPublisher.me.Selected_Person_Number > 100)
						{
							MainPublisher.me.Possible_Place --;
						}
						else
						{
							PlayerPrefs.SetInt (string.Format ("Place_{0:000}_Number", MainPublisher.me.Origin_Place_Number), 100);
							PlayerPrefs.SetInt (string.Format ("Place_{0:000}_Direction", MainPublisher.me.Origin_Place_Number), MainPublisher.me.Origin_Direction);
						}
						
						PlaceSetting(MainPublisher.me.Selected_Person_Number, false);
						Direction_Setting(MainPublisher.me.Origin_Direction);

						if(Interior_Item_Category.me != null)
						{
							Interior_Item_Category.me.TextUpdate(5);
						}
					}
				}
				else if(Object_Number > 100)
				{
					
					// An artist dropped on furniture swaps with it. The furniture returns to stock
					// and is then placed on the artist's origin seat, where PlaceSetting takes it
					// out again, so its count nets to zero.
					if(MainPublisher.me.Selected_Person_Number < 100)
					{
						MainPublisher.me.Furniture_Possible_Quantoty[Object_Number - 100] ++;
						MainPublisher.me.Furniture_ADD(Object_Number - 100, false);
						
						MainPublisher.me.Place[MainPublisher.me.Origin_Place_Number].
							PlaceSetting(Object_Number, false);
						
						PlaceSetting(MainPublisher.me.Selected_Person_Number, false);
						Direction_Setting(MainPublisher.me.Origin_Direction);


						if(Interior_Item_Category.me != null)
						{
							Interior_Item_Category.me.TextUpdate(5);
						}
					}
					else
					{
						// Any other selection replaces the furniture, which goes back to stock;
						// selection 100 clears the seat.
						MainPublisher.me.Furniture_Possible_Quantoty[Object_Number - 100] ++;
						MainPublisher.me.Furniture_ADD(Object_Number - 100, false);
						PlaceSetting(MainPublisher.me.Selected_Person_Number, false);


						if(Interior_Item_Category.me != null)
						{
							Interior_Item_Category.me.TextUpdate(5);
						}

					}
				}
				else
				{
					// With nothing selected, clicking an artist's seat only shows the warning
					// popup, switched off and on so that it shows again.
					if(MainPublisher.me.Selected_Person_Number == 100)
					{
						SoundManager.me.Warning ();
						
						MainPublisher.me.popup_Warning_Select.SetActive(false);
						MainPublisher.me.popup_Warning_Select.SetActive(true);
					}
					else
					{
						// Swaps two artists: the seated artist goes to the origin seat first,
						// while Object_Number still holds it, and then the selected artist takes
						// this seat.
						MainPublisher.me.Place[MainPublisher.me.Origin_Place_Number].PlaceSetting(Object_Number, false);
						
						//빈곳을 누르면 방향값과 현재 캐릭터가있는 곳의 방향값이 바뀌게됨. 이를 방지하기위한 넣었음
						MainPublisher.me.Place[MainPublisher.me.Origin_Place_Number].Direction_Setting(Direction);
						
						PlaceSetting(MainPublisher.me.Selected_Person_Number, false);
						Direction_Setting(MainPublisher.me.Origin_Direction);
					}
				}
				
				if(MainPublisher.me.Selected_Person_Number != 100)
				{
					MainPublisher.me.Direction_Ready();
				}
			}
			else if(Empty || Object_Number > 99)
			{
				// In item-setting mode an item can go only on a seated artist, so an empty seat or
				// a furniture seat brings up the warning.
				SoundManager.me.Warning ();
				
				MainPublisher.me.popup_Warning_Select.SetActive(false);
				MainPublisher.me.popup_Warning_Select.SetActive(true);
			}
			else
			{				
				// Collect runs before Setting so that the old item's count and bonus are returned
				// before the new item is applied with its bonus.
				Personal_Item_Collect(MainPublisher.me.Selected_P_Item_Category);
				Personal_Item_Setting(MainPublisher.me.Selected_P_Item_Category, MainPublisher.me.Selected_P_Item_Number, true);
				
				MainPublisher.me.Item_Setting_Fin();
			}
			
			MainPublisher.me.DPSUpdate();
		}
	}
}
