/*
 * Fills a seat display with a random artist animator and random ground and item sprites when it
 * starts.
 */
using UnityEngine;

public class Place_Loading : MonoBehaviour {

	public SpriteRenderer Ground, Desk, PC, Chair, Cushion, Figure;
	public Character character;
	public int direction = 1;
	
	
	void Start () 
	{
		character.anim.runtimeAnimatorController = 
			GameData.me.Player_Animators[UnityEngine.Random.Range(0, GaCaData.ALLPlayerCount)];

		// Sprite picks start at index 1, so entry 0 is never chosen.
		Ground.sprite = GameData.me.Ground[UnityEngine.Random.Range(1, GameData.me.Ground.Length)];
		PC.sprite = GameData.me.PC[UnityEngine.Random.Range(1,GameData.me.PC.Length)];
		Desk.sprite = GameData.me.Desk[UnityEngine.Random.Range(1,GameData.me.Desk.Length)];
		Chair.sprite = GameData.me.Chair[UnityEngine.Random.Range(1, GameData.me.Chair.Length)];
		Figure.sprite = GameData.me.Figure[UnityEngine.Random.Range(1, GameData.me.Figure.Length)];
		Cushion.sprite = GameData.me.Cushion[UnityEngine.Random.Range(1, GameData.me.Cushion.Length)];
	}
}
