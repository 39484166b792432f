// Replacement for Game Center's saved games (a server, for iPhone): saves are kept by name in memory for
// as long as the program runs.
using System.Collections.Generic;
using System.Linq;

public static class GameCenterSavedGames
{
	static readonly Dictionary<string, byte[]> saves = new Dictionary<string, byte[]>();

	public static void SaveGame(string name, byte[] data)
	{
		saves[name] = data;
	}

	/// <summary>The saved bytes, or null for a name never saved.</summary>
	public static byte[] LoadGame(string name)
	{
		byte[] data;
		return saves.TryGetValue(name, out data) ? data : null;
	}

	public static string[] FetchSavedGames()
	{
		return saves.Keys.OrderBy(k => k).ToArray();
	}
}
