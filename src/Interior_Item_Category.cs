using UnityEngine;

/// <summary>
/// Interior shop. Category 5 is the floor furniture, one quantity label per furniture.
/// </summary>
public class Interior_Item_Category : MonoBehaviour {

	public static Interior_Item_Category me;
	public UILabel[] Furniture_Quantity;

	public void Awake()
	{
		me = this;
	}

	public void TextUpdate(int Category_Number)
	{
		if (Category_Number == 5)
		{
			for (int i = 0; i < Furniture_Quantity.Length; i++)
			{
				Furniture_Quantity[i].text = string.Format("{0}" + Localization.Get("UseQuantity") + "{1}" + Localization.Get("Quantity"), MainPublisher.me.Furniture_Possible_Quantoty[i], MainPublisher.me.Furniture_Have_Quantoty[i]);
			}
		}
	}
}
