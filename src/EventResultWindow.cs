using UnityEngine;

/// <summary>
/// Result of an action (1 to 8) or of the sale (9). An action pays fame by its rank; the sale pays
/// MainPublisher.Event_value as gold (Event_value_INT 0) or fame (1).
/// </summary>
public class EventResultWindow : MonoBehaviour {

	public UISprite Result_Img;
	public UILabel label_Title;
	public UILabel label_Result;
	public UILabel label_Value;

	public void Action_result_Setting(int Number, int Rank)
	{
		decimal value;
		Result_Img.spriteName = string.Format("Action_img_{0:000}", Number);
		label_Title.text = Localization.Get(string.Format("Action_name_{0:000}", Number));
		label_Result.text = Localization.Get(string.Format("Action_{0:000}_result_{1:000}", Number, Rank));

		if (Number == 9)
		{
			value = MainPublisher.me.Event_value;
			if (MainPublisher.me.Event_value_INT == 0)
			{
				MainPublisher.me.GetGold(value);
				label_Value.text = GaCaData.GToS(value, 20);
			}
			else
			{
				MainPublisher.me.GetHonor(value, true);
				label_Value.text = GaCaData.HonorToString(value, 20);
			}
		}
		else
		{
			// 1등이 제일 많이 받는다.
			value = GaCaData.Action_need_honor[Number] / Rank;
			MainPublisher.me.GetHonor(value, true);
			label_Value.text = GaCaData.HonorToString(value, 20);

			// 작가가 뽑힌 행동은 그 작가의 이력에 남는다.
			if (Number == 4 || Number >= 6)
			{
				Cartoonist cartoonist = MainPublisher.me.cartoonists[MainPublisher.me.Event_Item_Number];
				cartoonist.history += Localization.Get(string.Format("Action_{0:000}_history_{1:000}", Number, Rank)) + "\\n";
				PlayerPrefs.SetString(string.Format("Person_{0:000}_history", cartoonist.Cartoonist_Number), cartoonist.history);
			}
		}

		MainPublisher.me.Popup(gameObject, true);
	}
}
