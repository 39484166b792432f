/*
 * These tests drive a started main scene through the Play base: they hire artists, tap seats by
 * name, advance time with Host.Wait and reload with Restart. They then check gold, fame, work
 * counts, sleep and fever state, labels, sound channels and the values saved to PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class WorkTests : Play
{
	[Fact]
	public void TappingASeatFinishesAWorkForGoldAndFame()
	{
		StartMain();
		Hire(0);
		decimal gold = Main.Gold, fame = Main.Honor;

		// Click speed 1 and the free PC's 0.2: three taps reach the 3 seconds a work of artist 0 takes.
		Run("tap Place_002 OnClick");
		Run("tap Place_002 OnClick");
		// After two taps only 2.4 of the 3 seconds are done, so no gold has been paid yet.
		Assert.Equal(gold, Main.Gold);
		Run("tap Place_002 OnClick");

		Assert.Equal(gold + 10m, Main.Gold);
		Assert.Equal(fame + 1m, Main.Honor);
		Assert.Equal(1m, Main.cartoonists[0].toon_count);
		Assert.Equal(Main.Gold.ToString(), PlayerPrefs.GetString("Gold"));
		Assert.Equal("1", PlayerPrefs.GetString("Person_000_toon_count"));
	}

	[Fact]
	public void IdleWorkPaysByWorkSpeedAndStopsInSleepMode()
	{
		StartMain();
		Hire(0);
		decimal gold = Main.Gold;

		// Work speed 1 and the desk's 0.2: a work every 2.5 seconds.
		Host.Wait(2.4f);
		// 2.4 s is short of the 2.5 s a work takes, and the next 0.2 s crosses it.
		Assert.Equal(gold, Main.Gold);
		Host.Wait(0.2f);
		Assert.Equal(gold + 10m, Main.Gold);

		Main.Sleep = true;
		Main.Sleepmode_label.SetActive(true);
		Host.Wait(5f);
		Assert.Equal(gold + 10m, Main.Gold);
		// While sleeping, a tap on a seat ends sleep mode and hides its label.
		Run("tap Place_001 OnClick");
		Assert.False(Main.Sleep);
		Assert.False(On("MainPublisher.Sleepmode_label"));
	}

	[Fact]
	public void ACriticalPaysTwice()
	{
		StartMain();
		Hire(0);
		Main.Critical_Per = 50;
		Main.cartoonists[0].CriticalCount();
		Assert.Equal(10f, Main.cartoonists[0].Critical);

		bool critical = false, plain = false;
		// Up to 300 taps are allowed because a tap may pay plain or critical, and the loop stops
		// once both have been seen.
		for (int i = 0; i < 300 && !(critical && plain); i++)
		{
			decimal gold = Main.Gold;
			// Clearing the clip means that a critical sound found afterwards was set by this tap.
			SoundManager.me.CH[5].clip = null;
			Run("tap Place_000 OnClick");
			if (Main.Gold == gold + 20m)
			{
				critical = true;
				Assert.Same(SoundManager.me.critical_Sound, SoundManager.me.CH[5].clip);
			}
			else if (Main.Gold == gold + 10m)
			{
				plain = true;
			}
		}
		Assert.True(critical && plain);
	}

	[Fact]
	public void FeverDoublesWorkCountsDownAndResumesAfterAReload()
	{
		StartMain();
		Hire(0);
		Main.DoubleMode = true;
		Main.FiverModeStart(5, false);
		Assert.True(Main.FiverMode);
		Assert.Equal(4f, Main.Double_Click);
		Assert.Equal(2f, SoundManager.me.CH[9].pitch);
		// 16 per second is four times the 4/Sec shown once fever ends.
		Assert.Equal("16/Sec", Main.DPS_label.text);

		// One tap at four times 1.2 finishes a work.
		decimal gold = Main.Gold;
		Run("tap Place_000 OnClick");
		Assert.Equal(gold + 10m, Main.Gold);

		Host.Wait(3f);
		// After 3 of the 5 fever seconds, about 2 seconds remain in the save.
		Assert.InRange(PlayerPrefs.GetFloat("FiverSave"), 1.9f, 2.1f);
		Restart();
		Assert.True(Main.FiverMode);
		Assert.Equal(2f, Main.Double_Work);

		// Waiting 2.5 s outlasts the 2 saved seconds, so fever ends and its effects reset.
		Host.Wait(2.5f);
		Assert.False(Main.FiverMode);
		Assert.False(Main.DoubleMode);
		Assert.Equal(1f, Main.Double_Work);
		Assert.Equal("4/Sec", Main.DPS_label.text);
		Assert.Equal(1f, SoundManager.me.CH[9].pitch);
		Assert.Equal(0f, PlayerPrefs.GetFloat("FiverSave"));
	}

	[Fact]
	public void GoldASecondAddsUpTheSeatedArtists()
	{
		StartMain();
		Hire(0);
		Hire(1);

		// 10 gold every 3 s and 20 gold every 6 s, both at work speed 1.2.
		Assert.Equal(8m, Main.GetDPS());
		Assert.Equal("8/Sec", Main.DPS_label.text);
	}
}
