using UnityEngine;

/// <summary>
/// The artist figure on a seat, with its speech bubble.
/// </summary>
public class Character : MonoBehaviour {

	public Animator anim;
	public GameObject Chat;
	public UILabel Chat_label;

	/// <summary>
	/// The seat flips the whole figure with its direction, so the bubble is flipped the same way once
	/// more to keep its text readable.
	/// </summary>
	public void Direction_Change(int direction)
	{
		Chat.transform.localScale = new Vector3(direction, 1, 1);
	}

	/// <summary>
	/// Shows the bubble with the line "Chat_AAA_BBB"; off then on replays its show animation.
	/// </summary>
	public void Make_Chat(int Chat_Type, int Chat_Number)
	{
		Chat_label.text = Localization.Get(string.Format("Chat_{0:000}_{1:000}", Chat_Type, Chat_Number));
		Chat.SetActive(false);
		Chat.SetActive(true);
	}
}
