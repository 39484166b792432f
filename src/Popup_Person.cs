/*
 * Fills the info popup of an unlocked cartoonist from its Cartoonist record, CartoonistDB and
 * MainPublisher.me. Info_Setting writes the name key, portrait, level and value. It computes
 * effective work, click, critical and honor stats from shared multipliers. It labels and pictures
 * six personal items and builds a text block of intro, history and works. It also stores
 * NeedCrystal, NeedPrice and NeedHonor for the cartoonist, though nothing in this class reads
 * them.
 */
using UnityEngine;
using System;

public class Popup_Person : MonoBehaviour {
	
	public UISprite MainImage;
	public UILabel label_GetValue;//이니셜 가치	
	public UILabel label_Level;//레벨
	
	public UILabel label_ToonName;//작품명
	public UILabel label_NeedTime;//이니셜 시간
	public UILabel label_Comic_Type;//만화종류
	public UILabel label_WorkSpeed;
    public UILabel label_ClickSpeed;
    public UILabel label_CriticalPer;
    public UILabel label_HonorPer;
    public UILocalize label_cartoonist_name_key;

	

    public int Selected_Number;
    public int NeedCrystal;
    public decimal NeedPrice;
	public decimal NeedHonor;


    //작업실 환경 텍스트 및 이미지 정보.
    public UILabel[] Personal_Item_LV;
    public UILabel[] Personal_Item_name;
    public UI2DSprite[] Personal_Item_image;

	public UILabel label_Condition;

    public void Info_Setting(Cartoonist cartoonist)
    {

        Selected_Number = cartoonist.Cartoonist_Number;
        // The name goes through the UILocalize key rather than direct text, and the key pads the
        // number to three digits, e.g. 12 gives "Cartoonist_name_012".
        label_cartoonist_name_key.key = string.Format("Cartoonist_name_{0:000}", Selected_Number);

        MainImage.spriteName = string.Format("Cartoonist_{0:000}", Selected_Number);
        label_Level.text = string.Format("{0}{1}", "LV.", cartoonist.Level);
        label_GetValue.text = GaCaData.GToS(cartoonist.Get_value, 20);
        label_NeedTime.text = string.Format("{0}", CartoonistDB.cartoonistDB[Selected_Number].NeedTime) + Localization.Get("Sec");
        label_Comic_Type.text = Localization.Get(CartoonistDB.cartoonistDB[cartoonist.Cartoonist_Number].Comics_T.ToString());

        // Effective speed is the shared base plus the personal and add-on bonuses, times the
        // shared multiplier, shown to one decimal: base 1.5, personal 0.5, add-on 1 and a
        // multiplier of 2 give "6.0".
        label_WorkSpeed.text = string.Format("{0:N1}", (MainPublisher.me.WorkSpeed + cartoonist.Personal_WorkSpeed + cartoonist.AddOn_WorkSpeed) * MainPublisher.me.Double_Work);
        label_ClickSpeed.text = string.Format("{0:N1}", (MainPublisher.me.ClickSpeed + cartoonist.Personal_ClickSpeed + cartoonist.AddOn_ClickSpeed) * MainPublisher.me.Double_Click);
        // Critical has no add-on term, unlike work and click speed.
        float critical = (MainPublisher.me.Critical_Per + cartoonist.Personal_Critical_Per) * MainPublisher.me.Double_Critical;
        // The shown chance is capped at 10: 6 times a multiplier of 2 is 12, which is shown as
        // "MAX 10.00%".
        if (critical > 10)
        {
            critical = 10;
            label_CriticalPer.text = string.Format("MAX {0:N2}%", critical);
        }
        else
        {
            label_CriticalPer.text = string.Format("{0:N2}%", critical);
        }

        label_HonorPer.text = string.Format("{0:N0}", cartoonist.PerHonor * MainPublisher.me.Double_Honor);

        // Slots and items do not line up in order: slot 3 holds the figure and slot 4 the cushion,
        // and the same swap repeats in the name and image arrays below.
        Personal_Item_LV[0].text = "LV." + cartoonist.Desk_Number;
        Personal_Item_LV[1].text = "LV." + cartoonist.PC_Number;
        Personal_Item_LV[2].text = "LV." + cartoonist.Chair_Number;
        Personal_Item_LV[4].text = "LV." + cartoonist.Cushion_Number;
        Personal_Item_LV[3].text = "LV." + cartoonist.Figure_Number;
        Personal_Item_LV[5].text = "LV." + cartoonist.NameTag_Number;

        // The first key number is the item category, which also differs from the slot: the desk is
        // category 1 in slot 0, the PC is 0 in slot 1, the cushion is 3 in slot 4 and the figure
        // is 4 in slot 3. A desk at level 2 gives "Personal_Item_001_002".
        Personal_Item_name[0].text = Localization.Get(string.Format("Personal_Item_{0:000}_{1:000}", 1, cartoonist.Desk_Number));
        Personal_Item_name[1].text = Localization.Get(string.Format("Personal_Item_{0:000}_{1:000}", 0, cartoonist.PC_Number));
        Personal_Item_name[2].text = Localization.Get(string.Format("Personal_Item_{0:000}_{1:000}", 2, cartoonist.Chair_Number));
        Personal_Item_name[4].text = Localization.Get(string.Format("Personal_Item_{0:000}_{1:000}", 3, cartoonist.Cushion_Number));
        Personal_Item_name[3].text = Localization.Get(string.Format("Personal_Item_{0:000}_{1:000}", 4, cartoonist.Figure_Number));
        Personal_Item_name[5].text = Localization.Get(string.Format("Personal_Item_{0:000}_{1:000}", 5, cartoonist.NameTag_Number));


        // Each item number indexes its GameData sprite array directly, so it must be below that
        // array's length; item 0 still sets a sprite.
        Personal_Item_image[0].sprite2D = GameData.me.Desk[cartoonist.Desk_Number];
        Personal_Item_image[1].sprite2D = GameData.me.PC[cartoonist.PC_Number];
        Personal_Item_image[2].sprite2D = GameData.me.Chair[cartoonist.Chair_Number];
        Personal_Item_image[4].sprite2D = GameData.me.Cushion[cartoonist.Cushion_Number];
        Personal_Item_image[3].sprite2D = GameData.me.Figure[cartoonist.Figure_Number];
        Personal_Item_image[5].sprite2D = GameData.me.NameTag[cartoonist.NameTag_Number];

        // An item number of 0 hides that slot's name and level labels but leaves its image. Both
        // branches set visibility because an earlier call on this popup may have hidden the
        // labels.
        if (cartoonist.PC_Number == 0)
        {
            Personal_Item_name[1].gameObject.SetActive(false);
            Personal_Item_LV[1].gameObject.SetActive(false);
        }
        else
        {
            Personal_Item_name[1].gameObject.SetActive(true);
            Personal_Item_LV[1].gameObject.SetActive(true);
        }

        if (cartoonist.Desk_Number == 0)
        {
            Personal_Item_name[0].gameObject.SetActive(false);
            Personal_Item_LV[0].gameObject.SetActive(false);
        }
        else
        {
            Personal_Item_name[0].gameObject.SetActive(true);
            Personal_Item_LV[0].gameObject.SetActive(true);
        }

        if (cartoonist.Chair_Number == 0)
        {
            Personal_Item_name[2].gameObject.SetActive(false);
            Personal_Item_LV[2].gameObject.SetActive(false);
        }
        else
        {
            Personal_Item_name[2].gameObject.SetActive(true);
            Personal_Item_LV[2].gameObject.SetActive(true);
        }

        if (cartoonist.Figure_Number == 0)
        {
            Personal_Item_name[3].gameObject.SetActive(false);
            Personal_Item_LV[3].gameObject.SetActive(false);
        }
        else
        {
            Personal_Item_name[3].gameObject.SetActive(true);
            Personal_Item_LV[3].gameObject.SetActive(true);
        }

        if (cartoonist.Cushion_Number == 0)
        {
            Personal_Item_name[4].gameObject.SetActive(false);
            Personal_Item_LV[4].gameObject.SetActive(false);
        }
        else
        {
            Personal_Item_name[4].gameObject.SetActive(true);
            Personal_Item_LV[4].gameObject.SetActive(true);
        }

        if (cartoonist.NameTag_Number == 0)
        {
            Personal_Item_name[5].gameObject.SetActive(false);
            Personal_Item_LV[5].gameObject.SetActive(false);
        }
        else
        {
            Personal_Item_name[5].gameObject.SetActive(true);
            Personal_Item_LV[5].gameObject.SetActive(true);
        }

        // The block starts with the colored intro line; the "\\n" literal writes a backslash and
        // an n into the text, not a newline character.
        label_ToonName.text = "[ffe84a]" + Localization.Get(string.Format("Cartoonist_Intro_{0:000}", Selected_Number)) + "[-]\\n";

		// History is read from MainPublisher.me.cartoonists at Selected_Number rather than from
		// the passed record.
		label_ToonName.text += MainPublisher.me.cartoonists [Selected_Number].history;
		// The work count is formatted with group separators, so a count of 1200 prints "1,200"
		// before the "writing" text.
		label_ToonName.text += String.Format(cartoonist.toon_name + " {0:N0}" + Localization.Get("writing") + "\\n", cartoonist.toon_count);

        
        NeedCrystal = CartoonistDB.cartoonistDB[cartoonist.Cartoonist_Number].Unlock_Crystal;
        NeedPrice = CartoonistDB.cartoonistDB[cartoonist.Cartoonist_Number].Value;
		

		NeedHonor = GaCaData.Cartoonist_Need_honor[cartoonist.Cartoonist_Number];

        
    }
    

}
