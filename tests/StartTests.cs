/*
 * Checks the title screen and the first run. The title seats each show either an artist or an
 * object, and no artist appears twice. A fresh game starts with fixed balances and four seats and
 * applies the saved sound settings. Values earned in one run come back after a restart.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests : Play
{
	[Fact]
	public void TitleThenAFreshGameWithTheSavedSoundSettings()
	{
		Saved("BGM", 1);
		Saved("Sound", 1);
		Start();

		List<int> artists = new List<int>();
		for (int i = 0; i < 10; i++)
		{
			Place_Title seat = Get<Place_Title>(string.Format("Place_Title_{0:00}", i));
			// A title seat never shows an artist and an object at the same time.
			Assert.False(seat.Person_Set.activeSelf && seat.Obj.gameObject.activeSelf);
			if (seat.Person_Set.activeSelf)
				artists.Add(seat.Cartoonist_Number);
		}
		Assert.NotEmpty(artists);
		// A count that drops after Distinct would mean an artist sits in two seats.
		Assert.Equal(artists.Count, artists.Distinct().Count());

		PressStart();

		Assert.Equal(5001m, Main.Gold);
		Assert.Equal(1m, Main.Honor);
		Assert.Equal(1m, Main.Crystal);
		Assert.Equal(4, Main.Possible_Place);
		Assert.True(On("Place_003") && !On("Place_004"));
		// The saved BGM and Sound values of 1 mute channels 9 and 0.
		Assert.Equal(0f, SoundManager.me.CH[9].volume);
		Assert.Equal(0f, SoundManager.me.CH[0].volume);
		Assert.NotNull(Get<Place_Loading>("Place_Loading").Desk.sprite);
		Assert.Equal(37, Get<SplitTest>("SplitTest").A_parts.Length);
	}

	[Fact]
	public void TheNextRunLoadsWhatThisRunSaved()
	{
		StartMain();
		Run("tap Cartoonist_000 OnClick");
		Run("type MainPublisher.Name_Input My Comic");
		Run("tap MainPublisher NameOK");
		Main.GetCrystal(5);
		// Ten seconds of work must earn gold above the starting 5,001 before the restart.
		Host.Wait(10f);
		decimal gold = Main.Gold, fame = Main.Honor;
		Assert.True(gold > 5001m);

		Restart();

		Assert.Equal(gold, Main.Gold);
		Assert.Equal(fame, Main.Honor);
		// The starting crystal plus the 5 granted makes 6.
		Assert.Equal(6m, Main.Crystal);
		Assert.Equal(1, Main.cartoonists[0].Level);
		Assert.Equal("My Comic", Main.cartoonists[0].toon_name);
		Assert.Equal(0, Main.Place[0].Object_Number);
		Assert.Equal(3, Main.Possible_Place);
	}
}
