/// <summary>
/// Normal: a tap on a seat counts as work. Pause: a tap on a seat moves, places or equips. Play:
/// neither.
/// </summary>
public enum GameState
{
	Normal,
	Play,
	Pause
}
