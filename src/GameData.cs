using UnityEngine;

/// <summary>
/// Holds shared sprites, animators and effect pools. Only one copy survives scene loads.
/// </summary>
public class GameData : MonoBehaviour {

	public static GameData me;

	public RuntimeAnimatorController[] Player_Animators;
	public Sprite[] Desk;
	public Sprite[] PC;
	public Sprite[] Chair;
	public Sprite[] Cushion;
	public Sprite[] Figure;
	public Sprite[] NameTag;
	public Sprite[] Funiture;
	public Sprite[] Funiture_Wall;
	public Sprite[] Place;
	public Sprite[] Ground;
	public Sprite[] Wall;
	public Sprite[] Company;
	public Sprite[] County;

	public GameObject[] Effects;

	public GameObject[] Click_EF;
	public static int click_EF_Number;
	public GameObject[] effect_Basic;
	public static int effect_Basic_Number;

	public Coin[] coins;

	public static int coin_Number;

	public Coin[] crystals;
	
	public static int crystal_Number;
	
	public Coin[] likes;
	
	public static int like_Number;


	public void Awake () {
		// The first instance becomes me and persists across scenes. Later copies destroy
		// themselves.
		if (me == null) {
			me = this;
			DontDestroyOnLoad(gameObject);
		} 
		else {
			Destroy(gameObject);
		}

	}
	
	public static void Make_OBJ(GameObject A, Vector3 C) {
		
		// Turning the object off and on again restarts its OnEnable work when it is reused.
		A.SetActive (false);
		// z is set to -y so depth follows height. For example, y 2.5 gives z -2.5.
		A.transform.position = new Vector3 (C.x, C.y, C.y * -1f);
		A.SetActive (true);

	}

	/// <summary>
	/// Uses the array as a ring. B wraps to 0 both before use and after the increment, so with 3
	/// slots and B at 2, slot 2 is used and B ends at 0.
	/// </summary>
	public static void Make_OBJ(GameObject[] A, ref int B, Vector3 C, bool Z_ignore) {
		
		if(B >= A.Length) B = 0;
		
		A [B].SetActive (false);
		// Z_ignore pins z to 0 instead of following y.
		if (Z_ignore) {
			A [B].transform.position = new Vector3 (C.x, C.y, 0);
		} else {
			A [B].transform.position = new Vector3 (C.x, C.y, C.y * -1f);
		}
		A [B].SetActive (true);

		B++;
		if(B >= A.Length) B = 0;
	}
	

}
