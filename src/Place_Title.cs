using UnityEngine;

/// <summary>
/// Title screen seat decorated at random; each artist is shown at most once, tracked through
/// Lobby.PlayerNumber.
/// </summary>
public class Place_Title : MonoBehaviour {

	public int Cartoonist_Number;
	public bool Ground_Wall = true;
	public bool Empty;
	public SpriteRenderer Ground, Desk, PC, Chair, Cushion, Figure, Obj;
	public GameObject Person_Set;
	public Character character;
	public int direction = 1;

	int Search_Start;

	void Start () 
	{
		if (Ground_Wall) {
			// Roll 3 to 9 (70%) gives an artist, 1 or 2 (20%) furniture, and 0 leaves the seat
			// empty.
			int Roll = UnityEngine.Random.Range (0, 10);

			if (Roll > 2) {
				NumberCount ();

				character.anim.runtimeAnimatorController = 
						GameData.me.Player_Animators [Cartoonist_Number];

				PC.sprite = GameData.me.PC [UnityEngine.Random.Range (1, GameData.me.PC.Length)];
				Desk.sprite = GameData.me.Desk [UnityEngine.Random.Range (1, GameData.me.Desk.Length)];
				Chair.sprite = GameData.me.Chair [UnityEngine.Random.Range (1, GameData.me.Chair.Length)];
				Figure.sprite = GameData.me.Figure [UnityEngine.Random.Range (1, GameData.me.Figure.Length)];
				Cushion.sprite = GameData.me.Cushion [UnityEngine.Random.Range (1, GameData.me.Cushion.Length)];

				Obj.gameObject.SetActive (false);

				if (UnityEngine.Random.Range (0, 2) == 0) {
					Person_Set.transform.localScale = new Vector3 (-1, 1, 1);
					character.Direction_Change (-1);
					Obj.transform.localScale = new Vector3 (-1, 1, 1);
				}
			} else if (Roll == 1 || Roll == 2) {
				Obj.sprite = GameData.me.Funiture [UnityEngine.Random.Range (0, GameData.me.Funiture.Length)];
				Person_Set.SetActive (false);
				Obj.gameObject.SetActive (true);
			} else {
				Person_Set.SetActive (false);
				Obj.gameObject.SetActive (false);
			}
		} else {
			Obj.sprite = GameData.me.Funiture_Wall [UnityEngine.Random.Range (0, GameData.me.Funiture_Wall.Length)];
		}
	}

	/// <summary>
	/// Picks a random artist and writes it into the first free slot (99); when the pick is already
	/// taken, it draws again. Search_Start makes the next search start from that slot.
	/// </summary>
	public void NumberCount()
	{
		Cartoonist_Number = UnityEngine.Random.Range (0, GaCaData.ALLPlayerCount);

		for(int a = Search_Start; a < Lobby.me.PlayerNumber.Length; a++)
		{
			if(Lobby.me.PlayerNumber[a] == 99)
			{
				Lobby.me.PlayerNumber[a] = Cartoonist_Number;
				break;
			}
			else if(Lobby.me.PlayerNumber[a] == Cartoonist_Number)
			{
				NumberCount();

				Search_Start = a;
				break;
			}
		}

	}

}
