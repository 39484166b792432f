using UnityEngine;

public static class Scrett {
	//덜 뜬 비밀 - 실행. 처음 표시할 종류 번호.

	public static string[] Cudo = { "999", "dungeon999", "moontm" };
	/// <summary>
	/// Fixed at 50 entries, regardless of how many strings are in Cudo.
	/// </summary>
	public static int[] Cudo_Count = new int[50];
}
