using UnityEngine;

/// <summary>
/// Title scene. PlayerNumber records the artists the title seats show, 99 marking a free slot.
/// </summary>
public class Lobby : MonoBehaviour {

	public static Lobby me;
	public int[] PlayerNumber = new int[30];

	public void Awake()
	{
		me = this;
		for (int i = 0; i < PlayerNumber.Length; i++)
		{
			PlayerNumber[i] = 99;
		}
	}

	public void GameStart()
	{
		SoundManager.me.Pop();
		Application.LoadLevel("01_Dalnenia_Main");
	}
}
