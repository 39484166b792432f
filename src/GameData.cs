/*
 * Keeps one persistent store of animator controllers, sprite arrays and pooled effect objects, all
 * assigned in the Unity inspector, along with static helpers that place pooled objects. Awake
 * keeps the first instance in me across scene loads and destroys any later copy. Make_OBJ moves an
 * object, sets its z from its y so that depth follows height on screen, and switches it off and on
 * again.
 */
using UnityEngine;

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
	/// <summary>
	/// Ring cursors for Click_EF and effect_Basic. They are static, so every caller shares them and
	/// they last across scenes.
	/// </summary>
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
		if (me == null) {
			me = this;
			DontDestroyOnLoad(gameObject);
		} 
		else {
			Destroy(gameObject);
		}

	}
	
	public static void Make_OBJ(GameObject Obj, Vector3 Position) {
		
		Obj.SetActive (false);
		// For example, a position of (3, 2) becomes (3, 2, -2).
		Obj.transform.position = new Vector3 (Position.x, Position.y, Position.y * -1f);
		Obj.SetActive (true);

	}

	/// <summary>
	/// Uses the array as a ring. Number wraps to 0 both before use and after the increment, so
	/// with 3 slots and Number at 2, slot 2 is used and Number ends at 0.
	/// </summary>
	public static void Make_OBJ(GameObject[] Objs, ref int Number, Vector3 Position, bool Z_ignore) {
		
		if(Number >= Objs.Length) Number = 0;
		
		Objs [Number].SetActive (false);
		if (Z_ignore) {
			Objs [Number].transform.position = new Vector3 (Position.x, Position.y, 0);
		} else {
			Objs [Number].transform.position = new Vector3 (Position.x, Position.y, Position.y * -1f);
		}
		Objs [Number].SetActive (true);

		Number++;
		if(Number >= Objs.Length) Number = 0;
	}
	

}
