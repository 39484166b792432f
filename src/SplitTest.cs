/*
 * Splits the Key string on '/' once at Start and stores the segments in A_parts.
 */
using UnityEngine;


public class SplitTest : MonoBehaviour {

	public string[] A_parts;

	public string Key = "/1231/2342342/23/423/423/42/342/34/234/23/42/342/34/234/234/234/23/42/34/234/234/234/2/342/34/234/234/2/42/34/234/23424/34/24/23424/3";

	// Use this for initialization
	void Start () {
		A_parts = Key.Split('/');
	}
}
