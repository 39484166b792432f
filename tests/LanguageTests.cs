/*
 * Checks language choice and number formatting. The system language sets GaCaData.Language and its
 * saved name. GToS and HonorToString then write amounts in Korean or Japanese myriad units, or in
 * letter units, and cut the text to a given width.
 */
using UnityEngine;
using Xunit;

public class LanguageTests : Play
{
	[Fact]
	public void AmountsShowInThePlayersLanguage()
	{
		// Japanese sets Language to 1.
		StartMain(language: SystemLanguage.Japanese);

		Assert.Equal(1, GaCaData.Language);
		Assert.Equal("Japanese", PlayerPrefs.GetString("Language"));
		// Action 8 costs 10,000,000,000 doubled once.
		Assert.Equal("200億", Get<ActionEvent>("ActionEvent_8").label_Price.text);
	}

	[Fact]
	public void SystemLanguagePicksKoreanOrFallsBackToEnglish()
	{
		Start(language: SystemLanguage.Korean);
		Assert.Equal(0, GaCaData.Language);

		Start(language: SystemLanguage.English);
		Assert.Equal(2, GaCaData.Language);
		Assert.Equal("English", PlayerPrefs.GetString("Language"));
	}

	[Fact]
	public void MyriadUnitsAreTrimmedToEachWidth()
	{
		GaCaData.Language = 0;
		// The full text runs past 27 characters; the first 27 end at 6,789, and dots are added.
		Assert.Equal("123자4,567해8,901경2,345조6,789..", GaCaData.GToS(123456789012345678901234567m, 27));
		// 1,234만5,678 is 11 characters; width 10 keeps 1,234만5,67 and adds dots.
		Assert.Equal("1,234만5,67..", GaCaData.GToS(12345678m, 10));
		Assert.Equal("1,234만5,6..", GaCaData.GToS(12345678m, 9));
		Assert.Equal("1,23...", GaCaData.GToS(12345678m, 4));
		Assert.Equal("1,234만5,678", GaCaData.GToS(12345678m, 15));
		// Empty myriad groups are dropped, so 100,000,006 reads 1억6.
		Assert.Equal("1억6", GaCaData.HonorToString(100000006m, 20));
		Assert.Equal("0", GaCaData.GToS(0m, 9));

		GaCaData.Language = 1;
		Assert.Equal("1億2,345万6", GaCaData.GToS(123450006m, 20));
		Assert.Equal("1億2,345万6", GaCaData.HonorToString(123450006m, 20));
	}

	[Fact]
	public void LetterUnitsApplyOnlyWhenTheNumberIsWiderThanAsked()
	{
		GaCaData.Language = 2;
		Assert.Equal("123,456,789,012,345,678,901,234,567", GaCaData.GToS(123456789012345678901234567m, 27));
		Assert.Equal("123b450a..", GaCaData.GToS(123450006m, 10));
		// 12,345,678 fits width 10 exactly, so no letter units are used; width 9 in the next line
		// switches to them.
		Assert.Equal("12,345,678", GaCaData.GToS(12345678m, 10));
		Assert.Equal("12b345a..", GaCaData.GToS(12345678m, 9));
		Assert.Equal("1a50...", GaCaData.GToS(1500m, 4));
		// 20,000,000,000 is 14 characters, within 15, so it stays plain.
		Assert.Equal("20,000,000,000", GaCaData.GToS(20000000000m, 15));
		Assert.Equal("100b", GaCaData.HonorToString(100000006m, 9));
	}
}
