/*
 * An empty script type; the title scene gives GameData's coins, crystals and likes one shared
 * empty array of it.
 */
using UnityEngine;

public class Coin : MonoBehaviour {
}
