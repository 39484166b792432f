/*
 * Covers moving artists and furniture between seats. Move_Start picks what to move by its object
 * number and pauses the game, and a seat tap places it. A direction tap then saves the facing and
 * resumes play. Seat contents, directions and the open-seat count are checked live, in PlayerPrefs
 * and after a restart.
 */
using UnityEngine;
using Xunit;

public class SeatTests : Play
{
	[Fact]
	public void AnArtistMovesToAnEmptySeatAndTurns()
	{
		StartMain();
		Hire(0);
		Run("tap MainPublisher Move_Start 0");
		// Move_Start 0 picks artist 0, pauses the game and frees seat 0.
		Assert.Equal(GameState.Pause, Main.GS);
		Assert.True(Main.Place[0].Empty);
		Run("tap Place_002 OnClick");

		Assert.Equal(0, Main.Place[2].Object_Number);
		// Seat 0 now saves 100 and seat 2 saves artist 0.
		Assert.Equal(100, PlayerPrefs.GetInt("Place_000_Number"));
		Assert.Equal(0, PlayerPrefs.GetInt("Place_002_Number"));
		Assert.Equal(3, Main.Possible_Place);
		Assert.True(On("MainPublisher.Direction_Btn"));
		// The turn buttons appear over the seat the artist moved to.
		Assert.Equal(Main.Place[2].transform.position.x, Main.Direction_Btn.transform.position.x);

		// A tap on the seat while the turn buttons show does nothing.
		Run("tap Place_002 OnClick");
		Run("tap MainPublisher Direction_Select -1");
		Assert.True(Main.Place[0].Empty);
		Assert.Equal(100, PlayerPrefs.GetInt("Place_000_Number"));
		Assert.Equal(-1, PlayerPrefs.GetInt("Place_002_Direction"));
		// Direction -1 flips both the artist and the chat bubble by negative x scale.
		Assert.Equal(-1f, Main.Place[2].Person_Set.transform.localScale.x);
		Assert.Equal(-1f, Main.Place[2].character.Chat.transform.localScale.x);
		Assert.Equal(GameState.Normal, Main.GS);
		Assert.False(On("MainPublisher.Direction_Btn"));

		Restart();
		Assert.Equal(0, Main.Place[2].Object_Number);
		Assert.Equal(-1, Main.Place[2].Direction);
		Assert.True(Main.Place[0].Empty);
	}

	[Fact]
	public void TwoArtistsSwapSeatsWithTheirDirections()
	{
		StartMain();
		Hire(0);
		Hire(1);
		// Artist 1 faces -1 before the swap, so the check shows that directions travel with the
		// artists.
		Main.Place[1].Direction_Setting(-1);
		Run("tap MainPublisher Move_Start 0");
		Run("tap Place_001 OnClick");

		Assert.Equal(1, Main.Place[0].Object_Number);
		Assert.Equal(-1, Main.Place[0].Direction);
		Assert.Equal(0, Main.Place[1].Object_Number);
		Assert.Equal(1, Main.Place[1].Direction);
		Assert.Equal(1, PlayerPrefs.GetInt("Place_000_Number"));
		Assert.Equal(0, PlayerPrefs.GetInt("Place_001_Number"));
		// Two artists in 4 seats leave 2 open.
		Assert.Equal(2, Main.Possible_Place);
	}

	[Fact]
	public void FurnitureTakesAnOpenSeatAndGoesBackWhenAnArtistTakesIt()
	{
		Saved("Furniture_003_Have_Quantoty", 1);
		StartMain();
		Hire(0);
		// 103 moves furniture 3: its free count at index 3 drops to 0 when it is placed.
		Run("tap MainPublisher Move_Start 103");
		Run("tap Place_002 OnClick");

		Assert.Equal(103, Main.Place[2].Object_Number);
		Assert.Equal(0, Main.Furniture_Possible_Quantoty[3]);
		Assert.Equal(2, Main.Possible_Place);
		// Placing it adds 1 to the fever time, so the maximum reads 11.
		Assert.Equal(1f, Main.Add_Fiver_Time);
		Assert.Equal(11f, Main.Max_Fiver_Time);
		Assert.Equal("0UseQuantity1Quantity", Get<Interior_Item_Category>("Interior_Item_Category").Furniture_Quantity[3].text);
		Run("tap MainPublisher Direction_Select 1");

		// The artist takes the furniture's seat; the furniture goes to the artist's old seat.
		Run("tap MainPublisher Move_Start 0");
		Run("tap Place_002 OnClick");
		Assert.Equal(0, Main.Place[2].Object_Number);
		Assert.Equal(103, Main.Place[0].Object_Number);
		Assert.Equal(0, Main.Furniture_Possible_Quantoty[3]);
		Assert.Equal(1f, Main.Add_Fiver_Time);
		// The swap only moves the furniture, so its count, the fever bonus and the open seats all
		// stay the same.
		Assert.Equal(2, Main.Possible_Place);
	}

	[Fact]
	public void TheOfficeLoadsItsFloorWallsAndColonies()
	{
		Saved("Ground_Number", 2);
		Saved("Wall_Number", 3);
		// Place_Lv 1 opens 6 seats instead of 4, which also shows wall places up to index 2.
		Saved("Place_Lv", 1);
		Saved("Wall_001_Number", 105);
		Saved("Colony_Company_002", 1);
		Saved("Colony_Country_006", 1);
		StartMain();

		Assert.Same(GameData.me.Ground[2], Main.Place[5].Ground.sprite);
		Assert.Same(GameData.me.Wall[3], Main.Wall.sprite);
		Assert.Equal(6, Main.Possible_Place);
		Assert.True(Main.Wall_Place[2].gameObject.activeSelf);
		Assert.False(Main.Wall_Place[3].gameObject.activeSelf);
		// Wall 1 saved as 105 shows Funiture_Wall[5]; wall 0, with nothing saved, has no sprite.
		Assert.Same(GameData.me.Funiture_Wall[5], Main.Wall_Place[1].sprite);
		Assert.Null(Main.Wall_Place[0].sprite);
		Assert.True(Main.Company_Mark[2].activeSelf);
		Assert.False(Main.Company_Mark[1].activeSelf);
		// The last country is never loaded.
		Assert.False(Main.Country_Mark[6].activeSelf);
	}
}
