using UnityEngine;
using System;

/// <summary>
/// One artist's entry in the artist list, and that artist's saved progress. Level 0 means not hired
/// yet.
/// </summary>
public class Cartoonist : MonoBehaviour {

	public int Cartoonist_Number;
	public int Level;
	public string toon_name;//작품명
	public string history;
	public int Total_toon_count;
	public float time_now;//지금 작품의 진행 초
	public decimal toon_count;
	public int PC_Number, Desk_Number, Chair_Number, Cushion_Number, Figure_Number, NameTag_Number;
	public Comics_T CT;

	public decimal Get_value;//작품 한 편의 원고료
	public float Personal_ClickSpeed, Personal_WorkSpeed, Personal_Critical_Per;
	public float AddOn_ClickSpeed, AddOn_WorkSpeed;
	public float PerHonor;//작품 한 편의 명예
	public float PerValue;//명찰의 원고료 보너스, 0.15 = 15%
	public float Critical;

	public bool Unlock_Before;//전 작가가 들어왔는가
	public bool Possible;//지금 들어올 수 있는가

	public UILabel label_Level;
	public UILabel label_GetValue;
	public GameObject Lock_BG, Possible_sprite;

	public void Start()
	{
		Data_caculate();
		CriticalCount();
		TextUpdate();
		Possible_Check();
	}

	/// <summary>
	/// The table's value times the level, plus the name tag's bonus. An artist not hired yet shows the
	/// value of level 1.
	/// </summary>
	public void Data_caculate()
	{
		Get_value = CartoonistDB.cartoonistDB[Cartoonist_Number].Value * Math.Max(Level, 1) * (1 + (decimal)PerValue);
	}

	public void TextUpdate()
	{
		label_Level.text = string.Format("LV.{0}", Level);
		label_GetValue.text = GaCaData.GToS(Get_value, 9);
		Lock_BG.SetActive(Level == 0);
	}

	/// <summary>
	/// Critical chance in percent, capped at 10 as Popup_Person shows it.
	/// </summary>
	public void CriticalCount()
	{
		Critical = (MainPublisher.me.Critical_Per + Personal_Critical_Per) * MainPublisher.me.Double_Critical;
		if (Critical > 10)
		{
			Critical = 10;
		}
	}

	/// <summary>
	/// The first artist is always open; every other one waits for the artist before, then for fame.
	/// </summary>
	public void Possible_Check()
	{
		Unlock_Before = Cartoonist_Number == 0 || MainPublisher.me.cartoonists[Cartoonist_Number - 1].Level > 0;
		Possible = Unlock_Before && MainPublisher.me.Honor >= GaCaData.Cartoonist_Need_honor[Cartoonist_Number];
		Possible_sprite.SetActive(Possible && Level == 0);
	}

	/// <summary>
	/// A hired artist shows its details, a locked one how it joins; artist 0 is free and goes straight
	/// to naming.
	/// </summary>
	public void OnClick()
	{
		SoundManager.me.Pop();
		MainPublisher.me.Selected_Person_Number = Cartoonist_Number;
		if (Level > 0)
		{
			MainPublisher.me.popup_Person.Info_Setting(this);
			MainPublisher.me.Popup(MainPublisher.me.popup_Person.gameObject, true);
		}
		else if (Cartoonist_Number == 0)
		{
			MainPublisher.me.NameOpen();
		}
		else
		{
			MainPublisher.me.popup_Lock_Person.Info_Setting(this);
			MainPublisher.me.Popup(MainPublisher.me.popup_Lock_Person.gameObject, true);
		}
	}
}
