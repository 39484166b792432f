using UnityEngine;

/// <summary>
/// One row of Persol_Item_Popup's list of the artists using the item.
/// </summary>
public class Used_List : MonoBehaviour {

	public int Number;
	public UISprite image;
	public UILabel label_Name;

	public void Setting(int person)
	{
		image.spriteName = string.Format("Cartoonist_{0:000}", person);
		label_Name.text = Localization.Get(string.Format("Cartoonist_name_{0:000}", person));
		gameObject.SetActive(true);
	}
}
