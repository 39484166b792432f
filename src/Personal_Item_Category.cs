/*
 * Switches between six personal item tabs and refreshes the item entries of one category at a
 * time. Tap_Change hides every tab window, stores the tab in TypeNumber, refreshes that category
 * through TextUpdate and shows its window. OnEnable re-applies the stored TypeNumber when
 * MainPublisher.me is set.
 */
using UnityEngine;

public class Personal_Item_Category : MonoBehaviour {

	/// <summary>
	/// The selected tab, and also the category index passed to TextUpdate: 0 to 5 in the order PC,
	/// Desk, Chair, Cushion, Figure, NameTag.
	/// </summary>
	public int TypeNumber;
	public GameObject[] Tap_windows;
    public Personal_Items[] PC_Items;
    public Personal_Items[] Desk_Items;
    public Personal_Items[] Chair_Items;
    public Personal_Items[] Cushion_Items;
    public Personal_Items[] Figure_Items;
    public Personal_Items[] NameTag_Items;
    
    public static Personal_Item_Category me;
	public Tap_button[] Tap_btns;

	// Use this for initialization
	public void Awake () 
	{
		me = this;
	}

    public void OnEnable()
    {
        // Skipped while MainPublisher.me is null. TypeNumber then keeps its value for the next
        // time the object is enabled.
        if (MainPublisher.me != null)
        {
            Tap_Change(TypeNumber);
        }
    }

	public void Tap_Change(int TapNumber)
	{
		for(int i=0;i< Tap_windows.Length; i++)
		{
			Tap_windows[i].SetActive(false);
		}
		TypeNumber = TapNumber;
        TextUpdate(TapNumber);
		// TapNumber must be a valid index into Tap_windows. Any other value throws here, after
		// every window has already been hidden.
		Tap_windows[TapNumber].SetActive (true);
	}

    public void TextUpdate(int Category_Number)
    {
        switch(Category_Number)
        {
            case 0:
                // Each loop starts at index 1, so element 0 of each array is not refreshed here. A
                // category outside 0 to 5 refreshes nothing.
                for (int i = 1; i < PC_Items.Length; i++)
                {
                    PC_Items[i].TextUpdate();
                }
                break;
            case 1:
                for (int i = 1; i < Desk_Items.Length; i++)
                {
                    Desk_Items[i].TextUpdate();
                }
                break;
            case 2:
                for (int i = 1; i < Chair_Items.Length; i++)
                {
                    Chair_Items[i].TextUpdate();
                }
                break;
            case 3:
                for (int i = 1; i < Cushion_Items.Length; i++)
                {
                    Cushion_Items[i].TextUpdate();
                }
                break;
            case 4:
                for (int i = 1; i < Figure_Items.Length; i++)
                {
                    Figure_Items[i].TextUpdate();
                }
                break;
            case 5:
                for (int i = 1; i < NameTag_Items.Length; i++)
                {
                    NameTag_Items[i].TextUpdate();
                }
                break;
        }
    }
}
