/*
 * Moves the game's save data between Unity's PlayerPrefs and static fields or the MainPublisher.me
 * singleton, and holds fixed balance tables and number formatting. Load runs FirstLoad for
 * settings and counters, then fills MainPublisher.me group by group, calling each refresh method
 * right after its data is read. The small save methods each write one slice back, and Reset
 * overwrites stored keys with starting values without changing anything in memory. Decimals go
 * through strings because PlayerPrefs stores only int, float and string. HonorToString and GToS
 * turn a decimal into display text according to Language, building it in the shared text field.
 */
using UnityEngine;

public static class GaCaData
{
	/// <summary>
	/// Read in FirstLoad by parsing the "PlayTime" string with decimal.Parse; Reset stores "0" for
	/// it.
	/// </summary>
	public static decimal PlayTime;

	/// <summary>
	/// Scratch buffer shared by HonorToString and GToS: each call clears it, builds its result in
	/// it and returns it, so after any call it holds only that call's result.
	/// </summary>
	public static string text;

	/// <summary>
	/// Chooses the branch in HonorToString and GToS: 0 and 1 write groups of four digits with
	/// suffix characters, any other value uses the full grouped number or a letter-abbreviated
	/// form. FirstLoad does not read it from PlayerPrefs.
	/// </summary>
	public static int Language = 0;

	/// <summary>
	/// Loop bound for cartoonist slots in Load, GoldSave and Reset, which use indexes 0 to 29, so
	/// MainPublisher.me.cartoonists and CartoonistDB.cartoonistDB must each hold at least 30
	/// entries or those loops throw IndexOutOfRangeException.
	/// </summary>
	public static int ALLPlayerCount = 30;

	public static int LevelMax = 100;

	/// <summary>
	/// Loaded in FirstLoad with default 0; Reset writes 0 back only when no ending has been
	/// counted, so the stored value survives a reset that follows an ending.
	/// </summary>
	public static int DB_Mode;

	public static int DB_Mode_Sample;

	public static int Manner = 0;

	public static int LowPhone = 0;

	/// <summary>
	/// BGM and Sound are both read in FirstLoad before SoundManager.me.Check runs, and Reset stores
	/// 0 for both.
	/// </summary>
	public static int BGM = 0;

	public static int Sound = 0;

	/// <summary>
	/// Kept as a decimal and stored as a string; a key that was never written parses its default
	/// "0", while text that is not a number makes decimal.Parse throw FormatException.
	/// </summary>
	public static decimal PlayCount = new decimal(0);

	public static int Tutorial_LV;

	public static int Lock_Lv = 0;

	/// <summary>
	/// Ten flags, indexed 0 to 9, each starting true.
	/// </summary>
	public static bool[] Other_Possible = new bool[]
	{
		true,
		true,
		true,
		true,
		true,
		true,
		true,
		true,
		true,
		true
	};

	/// <summary>
	/// Ten flags, indexed 0 to 9, each starting true, the same layout as Other_Possible.
	/// </summary>
	public static bool[] Award_Possible = new bool[]
	{
		true,
		true,
		true,
		true,
		true,
		true,
		true,
		true,
		true,
		true
	};

	/// <summary>
	/// Nine crystal amounts indexed 0 to 8.
	/// </summary>
	public static int[] CrystalGetValue = new int[]
	{
		100,
		650,
		1500,
		3400,
		20000,
		100000,
		999,
		9000,
		20000
	};

	/// <summary>
	/// Parsed in FirstLoad from "IAP_Crystal" with default "1". Load and Reset also use that stored
	/// string as the fallback for Crystal, and Reset never writes the key itself, so its value
	/// outlasts a reset.
	/// </summary>
	public static decimal IAP_Crystal;

	/// <summary>
	/// Five integer prices indexed 0 to 4, rising from 999 to 99999.
	/// </summary>
	public static int[] DB_Price = new int[]
	{
		999,
		9999,
		19999,
		49999,
		99999
	};

	public static int AD_Remove = 0;

	public static int Review = 0;

	public static int FaceBook = 0;

	/// <summary>
	/// Endings counted so far, read in FirstLoad. When above 0, Load shows the count plus one on
	/// the ending label and Reset scales the starting gold by it; Reset leaves this key untouched.
	/// </summary>
	public static int Ending_Count;

	public static int Package = 0;

	/// <summary>
	/// Seven prices indexed 0 to 6; entry 0 costs 0.
	/// </summary>
	public static decimal[] Food_Price = new decimal[]
	{
		0m,
		10m,
		15m,
		30m,
		100m,
		50m,
		100m
	};

	/// <summary>
	/// Nine prices whose count matches the nine entries of Action_need_honor; the first four are 0.
	/// The last entry uses the decimal(lo, mid, hi, isNegative, scale) constructor, where the first
	/// three arguments are the low, middle and high 32 bits of the 96-bit integer and scale 0 means
	/// no fractional digits.
	/// </summary>
	public static decimal[] Action_Price = new decimal[]
	{
		0m,
		0m,
		0m,
		0m,
		1000000m,
		10000000m,
		500000000m,
		1000000000m,
		new decimal(1410065408, 2, 0, false, 0)
	};

	/// <summary>
	/// Usable place count for each Place_Lv, indexed 0 to 19. Load sets Maximun_Place to
	/// Possible_PlaceNumber[Place_Lv], so Place_Lv 0 gives 4 places and Place_Lv 19 gives 64, the
	/// number of place keys Reset clears. A stored Place_Lv of 20 or more makes that lookup throw
	/// IndexOutOfRangeException.
	/// </summary>
	public static int[] Possible_PlaceNumber = new int[]
	{
		4,
		6,
		9,
		12,
		16,
		20,
		22,
		25,
		28,
		32,
		36,
		38,
		41,
		44,
		48,
		52,
		54,
		57,
		60,
		64
	};

	/// <summary>
	/// Five rows of 21 prices, indexed [row, level]; column 0 is 0 in every row, and rows 1 and 2
	/// hold the same values. Larger entries use the five-argument decimal constructor, so their
	/// size is not visible from a literal.
	/// </summary>
	public static decimal[,] Price_Per_Interior = new decimal[,]
	{
		{
			0m,
			50000m,
			1000000m,
			50000000m,
			1000000000m,
			new decimal(1410065408, 2, 0, false, 0),
			new decimal(-1539607552, 11, 0, false, 0),
			new decimal(-1863462912, 46, 0, false, 0),
			new decimal(658067456, 1164, 0, false, 0),
			new decimal(-1662697472, 4656, 0, false, 0),
			new decimal(-1530494976, 232830, 0, false, 0),
			new decimal(-743309312, 116415321, 0, false, 0),
			new decimal(332398592, 361645577, 1, false, 0),
			new decimal(-559939584, 902409669, 54, false, 0),
			new decimal(-796917760, 233268854, 27105, false, 0),
			new decimal(1107296256, 933075419, 108420, false, 0),
			new decimal(1241513984, 370409800, 542101, false, 0),
			new decimal(1946157056, 1340620830, 27105054, false, 0),
			new decimal(-402653184, -1613725636, 54210108, false, 0),
			new decimal(-2013265920, 521306416, 271050543, false, 0),
			new decimal(1862270976, 576075123, 542046876, false, 0)
		},
		{
			0m,
			50000m,
			1000000m,
			50000000m,
			100000000m,
			new decimal(1410065408, 2, 0, false, 0),
			new decimal(658067456, 1164, 0, false, 0),
			new decimal(1233977344, 465661, 0, false, 0),
			new decimal(1156841472, 1164153218, 0, false, 0),
			new decimal(-1119879168, 1804819339, 108, false, 0),
			new decimal(-1593835520, 466537709, 54210, false, 0),
			new decimal(-2013265920, 521306416, 271050543, false, 0),
			new decimal(-970981376, -678511526, 10, false, 0),
			new decimal(-1304428544, 434162106, 542, false, 0),
			new decimal(-796917760, 233268854, 27105, false, 0),
			new decimal(1107296256, 933075419, 108420, false, 0),
			new decimal(1241513984, 370409800, 542101, false, 0),
			new decimal(1946157056, 1340620830, 27105054, false, 0),
			new decimal(-402653184, -1613725636, 54210108, false, 0),
			new decimal(-2013265920, 521306416, 271050543, false, 0),
			new decimal(1862270976, 576075123, 542046876, false, 0)
		},
		{
			0m,
			50000m,
			1000000m,
			50000000m,
			100000000m,
			new decimal(1410065408, 2, 0, false, 0),
			new decimal(658067456, 1164, 0, false, 0),
			new decimal(1233977344, 465661, 0, false, 0),
			new decimal(1156841472, 1164153218, 0, false, 0),
			new decimal(-1119879168, 1804819339, 108, false, 0),
			new decimal(-1593835520, 466537709, 54210, false, 0),
			new decimal(-2013265920, 521306416, 271050543, false, 0),
			new decimal(-970981376, -678511526, 10, false, 0),
			new decimal(-1304428544, 434162106, 542, false, 0),
			new decimal(-796917760, 233268854, 27105, false, 0),
			new decimal(1107296256, 933075419, 108420, false, 0),
			new decimal(1241513984, 370409800, 542101, false, 0),
			new decimal(1946157056, 1340620830, 27105054, false, 0),
			new decimal(-402653184, -1613725636, 54210108, false, 0),
			new decimal(-2013265920, 521306416, 271050543, false, 0),
			new decimal(1862270976, 576075123, 542046876, false, 0)
		},
		{
			0m,
			200000m,
			10000000m,
			1000000000m,
			new decimal(-1539607552, 11, 0, false, 0),
			new decimal(-727379968, 232, 0, false, 0),
			1000000m,
			50000000m,
			250000000m,
			1250000000m,
			new decimal(1410065408, 2, 0, false, 0),
			100000000m,
			2000000000m,
			new decimal(-1539607552, 11, 0, false, 0),
			new decimal(-1863462912, 46, 0, false, 0),
			new decimal(1316134912, 2328, 0, false, 0),
			100000000m,
			100000000m,
			new decimal(-727379968, 232, 0, false, 0),
			100000000m,
			new decimal(1874919424, 2328306, 0, false, 0)
		},
		{
			0m,
			100000m,
			1000000m,
			200000000m,
			new decimal(705032704, 1, 0, false, 0),
			100000000m,
			new decimal(-1539607552, 11, 0, false, 0),
			20000000m,
			400000000m,
			new decimal(-589934592, 1, 0, false, 0),
			new decimal(1215752192, 23, 0, false, 0),
			100000000m,
			50000000m,
			50000000m,
			50000000m,
			new decimal(1410065408, 2, 0, false, 0),
			new decimal(1410065408, 2, 0, false, 0),
			new decimal(1410065408, 2, 0, false, 0),
			new decimal(1410065408, 2, 0, false, 0),
			new decimal(-727379968, 232, 0, false, 0),
			new decimal(1569325056, 23283064, 0, false, 0)
		}
	};

	/// <summary>
	/// Six categories by 16 levels, matching Load and Reset, which loop over categories 0 to 5 and
	/// items 1 to 15 and never touch column 0, whose price is 0 in every row. Rows 0 to 2 are
	/// identical, as are rows 3 to 5.
	/// </summary>
	public static decimal[,] Price_Per_Personal_Item = new decimal[,]
	{
		{
			0m,
			5000m,
			50000m,
			500000m,
			20000000m,
			500000000m,
			new decimal(1410065408, 2, 0, false, 0),
			new decimal(1783793664, 116, 0, false, 0),
			new decimal(-1662697472, 4656, 0, false, 0),
			new decimal(-1530494976, 232830, 0, false, 0),
			new decimal(784662528, 11641532, 0, false, 0),
			new decimal(1321730048, 465661287, 0, false, 0),
			new decimal(1661992960, 1808227885, 5, false, 0),
			new decimal(1495269376, 217081053, 271, false, 0),
			new decimal(-318767104, 93307541, 10842, false, 0),
			new decimal(1241513984, 370409800, 542101, false, 0)
		},
		{
			0m,
			5000m,
			50000m,
			500000m,
			20000000m,
			500000000m,
			new decimal(1410065408, 2, 0, false, 0),
			new decimal(1783793664, 116, 0, false, 0),
			new decimal(-1662697472, 4656, 0, false, 0),
			new decimal(-1530494976, 232830, 0, false, 0),
			new decimal(784662528, 11641532, 0, false, 0),
			new decimal(1321730048, 465661287, 0, false, 0),
			new decimal(1661992960, 1808227885, 5, false, 0),
			new decimal(1495269376, 217081053, 271, false, 0),
			new decimal(-318767104, 93307541, 10842, false, 0),
			new decimal(1241513984, 370409800, 542101, false, 0)
		},
		{
			0m,
			5000m,
			50000m,
			500000m,
			20000000m,
			500000000m,
			new decimal(1410065408, 2, 0, false, 0),
			new decimal(1783793664, 116, 0, false, 0),
			new decimal(-1662697472, 4656, 0, false, 0),
			new decimal(-1530494976, 232830, 0, false, 0),
			new decimal(784662528, 11641532, 0, false, 0),
			new decimal(1321730048, 465661287, 0, false, 0),
			new decimal(1661992960, 1808227885, 5, false, 0),
			new decimal(1495269376, 217081053, 271, false, 0),
			new decimal(-318767104, 93307541, 10842, false, 0),
			new decimal(1241513984, 370409800, 542101, false, 0)
		},
		{
			0m,
			10000m,
			1000000m,
			500000000m,
			new decimal(-1863462912, 46, 0, false, 0),
			new decimal(1382236160, 116415, 0, false, 0),
			new decimal(1569325056, 23283064, 0, false, 0),
			new decimal(-1316487168, -1243369706, 2, false, 0),
			new decimal(-1119879168, 1804819339, 108, false, 0),
			new decimal(-159383552, 46653770, 5421, false, 0),
			new decimal(1912602624, 1852049001, 2710505, false, 0),
			new decimal(1241513984, 370409800, 542101, false, 0),
			new decimal(276447232, 23283, 0, false, 0),
			new decimal(1382236160, 116415, 0, false, 0),
			new decimal(1233977344, 465661, 0, false, 0),
			new decimal(1874919424, 2328306, 0, false, 0)
		},
		{
			0m,
			10000m,
			1000000m,
			500000000m,
			new decimal(-1863462912, 46, 0, false, 0),
			new decimal(1382236160, 116415, 0, false, 0),
			new decimal(1569325056, 23283064, 0, false, 0),
			new decimal(-1316487168, -1243369706, 2, false, 0),
			new decimal(-1119879168, 1804819339, 108, false, 0),
			new decimal(-159383552, 46653770, 5421, false, 0),
			new decimal(1912602624, 1852049001, 2710505, false, 0),
			new decimal(1241513984, 370409800, 542101, false, 0),
			new decimal(276447232, 23283, 0, false, 0),
			new decimal(1382236160, 116415, 0, false, 0),
			new decimal(1233977344, 465661, 0, false, 0),
			new decimal(1874919424, 2328306, 0, false, 0)
		},
		{
			0m,
			10000m,
			1000000m,
			500000000m,
			new decimal(-1863462912, 46, 0, false, 0),
			new decimal(1382236160, 116415, 0, false, 0),
			new decimal(1569325056, 23283064, 0, false, 0),
			new decimal(-1316487168, -1243369706, 2, false, 0),
			new decimal(-1119879168, 1804819339, 108, false, 0),
			new decimal(-159383552, 46653770, 5421, false, 0),
			new decimal(1912602624, 1852049001, 2710505, false, 0),
			new decimal(1241513984, 370409800, 542101, false, 0),
			new decimal(276447232, 23283, 0, false, 0),
			new decimal(1382236160, 116415, 0, false, 0),
			new decimal(1233977344, 465661, 0, false, 0),
			new decimal(1874919424, 2328306, 0, false, 0)
		}
	};

	/// <summary>
	/// Two rows of ten prices. Row 1 ends with four entries of 1, at the same positions where
	/// Colony_NeedHonor row 1 holds 0.
	/// </summary>
	public static decimal[,] Price_Colony = new decimal[,]
	{
		{
			1000000000m,
			new decimal(705032704, 1, 0, false, 0),
			new decimal(-1474836480, 4, 0, false, 0),
			new decimal(1783793664, 116, 0, false, 0),
			new decimal(-1524072448, 1862, 0, false, 0),
			new decimal(-803115008, 232597, 0, false, 0),
			new decimal(-296517632, 698491, 0, false, 0),
			new decimal(-1635385344, 13969838, 0, false, 0),
			new decimal(1239023616, 209547579, 0, false, 0),
			new decimal(438763520, -1968989166, 0, false, 0)
		},
		{
			new decimal(2073034752, -905818216, 48, false, 0),
			new decimal(-1821376512, -1761574115, 5415, false, 0),
			new decimal(-1459617792, -96127910, 487890, false, 0),
			new decimal(1124073472, -1057407003, 5366800, false, 0),
			new decimal(1191182336, -2080263345, 54155898, false, 0),
			new decimal(1862270976, 576075123, 542046876, false, 0),
			1m,
			1m,
			1m,
			1m
		}
	};

	/// <summary>
	/// Honor requirements in the same 2 by 10 layout as Price_Colony. Row 0 rises from 50000 to
	/// 100000000 with 300000 at two positions; row 1 has six nonzero values and then four zeros.
	/// </summary>
	public static decimal[,] Colony_NeedHonor = new decimal[,]
	{
		{
			50000m,
			100000m,
			300000m,
			300000m,
			1000000m,
			5000000m,
			10000000m,
			35000000m,
			70000000m,
			100000000m
		},
		{
			200000000m,
			300000000m,
			400000000m,
			500000000m,
			1000000000m,
			new decimal(1410065408, 2, 0, false, 0),
			0m,
			0m,
			0m,
			0m
		}
	};

	/// <summary>
	/// Sixteen values indexed 0 to 15, starting at 0.2 and then rising by 1 from 1 to 15.
	/// </summary>
	public static float[] Speed_PerPC = new float[]
	{
		0.2f,
		1f,
		2f,
		3f,
		4f,
		5f,
		6f,
		7f,
		8f,
		9f,
		10f,
		11f,
		12f,
		13f,
		14f,
		15f
	};

	/// <summary>
	/// Sixteen values indexed 0 to 15, starting at 0.1 and 0.2 before climbing through whole
	/// numbers to 15.
	/// </summary>
	public static float[] Speed_PerDesk = new float[]
	{
		0.1f,
		0.2f,
		1f,
		2f,
		3f,
		4f,
		5f,
		6f,
		7f,
		8f,
		9f,
		10f,
		11f,
		12f,
		13f,
		15f
	};

	/// <summary>
	/// Sixteen values indexed 0 to 15, rising by 0.1 up to index 11 and by 0.2 from there to 2.
	/// </summary>
	public static float[] Critical_PerChair = new float[]
	{
		0.1f,
		0.2f,
		0.3f,
		0.4f,
		0.5f,
		0.6f,
		0.7f,
		0.8f,
		0.9f,
		1f,
		1.1f,
		1.2f,
		1.4f,
		1.6f,
		1.8f,
		2f
	};

	/// <summary>
	/// Eleven entries indexed 0 to 10, five fewer than the neighbouring 16-entry tables, so an
	/// index above 10 throws IndexOutOfRangeException here.
	/// </summary>
	public static float[] MaxFiverTime_PerCushion = new float[]
	{
		0f,
		1f,
		2f,
		3f,
		4f,
		5f,
		6f,
		7f,
		8f,
		9f,
		10f
	};

	/// <summary>
	/// Sixteen values indexed 0 to 15, from 1 up to 16.
	/// </summary>
	public static float[] Honor_PerFigure = new float[]
	{
		1f,
		2f,
		3f,
		4f,
		5f,
		6f,
		7f,
		8f,
		9f,
		10f,
		12f,
		12f,
		13f,
		14f,
		15f,
		16f
	};

	/// <summary>
	/// Sixteen values indexed 0 to 15, rising by 3 from 0 to 42 and ending at 50.
	/// </summary>
	public static float[] Advantage_PerNameTag = new float[]
	{
		0f,
		3f,
		6f,
		9f,
		12f,
		15f,
		18f,
		21f,
		24f,
		27f,
		30f,
		33f,
		36f,
		39f,
		42f,
		50f
	};

	/// <summary>
	/// Nine honor thresholds, one for each entry of Action_Price, rising from 100 to 150000.
	/// </summary>
	public static decimal[] Action_need_honor = new decimal[]
	{
		100m,
		650m,
		1111m,
		1234m,
		5000m,
		12000m,
		25000m,
		50000m,
		150000m
	};

	/// <summary>
	/// Eighteen honor values indexed 0 to 17.
	/// </summary>
	public static decimal[] Tutorial_honor = new decimal[]
	{
		1m,
		10m,
		100m,
		600m,
		650m,
		777m,
		888m,
		1024m,
		1111m,
		1234m,
		1500m,
		2000m,
		5000m,
		12000m,
		25000m,
		50000m,
		150000m,
		100000m
	};

	/// <summary>
	/// Thirty honor values, one for each of the ALLPlayerCount cartoonist slots, with slot 0
	/// needing 0; the last two entries use the decimal constructor.
	/// </summary>
	public static decimal[] Cartoonist_Need_honor = new decimal[]
	{
		0m,
		40m,
		500m,
		999m,
		1300m,
		1800m,
		2400m,
		4500m,
		8000m,
		14000m,
		20000m,
		40000m,
		100000m,
		200000m,
		300000m,
		800000m,
		1500000m,
		3000000m,
		5000000m,
		8000000m,
		15000000m,
		25000000m,
		40000000m,
		60000000m,
		100000000m,
		300000000m,
		600000000m,
		1000000000m,
		new decimal(-1294967296, 0, 0, false, 0),
		new decimal(1705032704, 1, 0, false, 0)
	};

	/// <summary>
	/// Copies settings and counters from PlayerPrefs into static fields, using 0 as the default for
	/// every int key, then logs the sound settings and calls SoundManager.me.Check. Check is placed
	/// after BGM and Sound are read, so it sees the values just loaded. It touches no MainPublisher
	/// state, and Load calls it before anything else.
	/// </summary>
	public static void FirstLoad()
	{
		GaCaData.Package = PlayerPrefs.GetInt("Package", 0);
		GaCaData.BGM = PlayerPrefs.GetInt("BGM", 0);
		GaCaData.Sound = PlayerPrefs.GetInt("Sound", 0);
		GaCaData.Manner = PlayerPrefs.GetInt("Manner", 0);
		GaCaData.LowPhone = PlayerPrefs.GetInt("LowPhone", 0);
		// PlayerPrefs has no decimal type, so decimal counters are kept as strings; decimal.Parse
		// reads them with the current culture, the same culture ToString uses when they are
		// written, and throws FormatException on text that is not a number.
		GaCaData.PlayCount = decimal.Parse(PlayerPrefs.GetString("PlayCount", "0"));
		GaCaData.PlayTime = decimal.Parse(PlayerPrefs.GetString("PlayTime", "0"));
		GaCaData.Tutorial_LV = PlayerPrefs.GetInt("Tutorial_LV", 0);
		GaCaData.Lock_Lv = PlayerPrefs.GetInt("Lock_Lv", 0);
		GaCaData.DB_Mode = PlayerPrefs.GetInt("DB_Mode", 0);
		GaCaData.DB_Mode_Sample = PlayerPrefs.GetInt("DB_Mode_Sample", 0);
		GaCaData.Review = PlayerPrefs.GetInt("Review", 0);
		GaCaData.FaceBook = PlayerPrefs.GetInt("FaceBook", 0);
		GaCaData.Ending_Count = PlayerPrefs.GetInt("Ending_Count", 0);
		// The default here is "1", not "0", matching the Crystal fallback in Load and Reset.
		GaCaData.IAP_Crystal = decimal.Parse(PlayerPrefs.GetString("IAP_Crystal", "1"));
		GaCaData.AD_Remove = PlayerPrefs.GetInt("AD_Remove", 0);
		UnityEngine.Debug.Log("BGM : " + GaCaData.BGM + " , Sound : " + GaCaData.Sound + " , Review : " + GaCaData.Review);
		SoundManager.me.Check();
	}

	/// <summary>
	/// Restores a whole game state in a fixed order: settings through FirstLoad, then currencies,
	/// cartoonists, personal items, floor and wall, furniture, achievements, places, HP, colonies
	/// and action counts. MainPublisher.me and its arrays must already exist. Defaults for keys
	/// never written are the values Reset stores, such as "5001" gold and desk number 1, so a fresh
	/// install and a reset save load the same way.
	/// </summary>
	public static void Load()
	{
		GaCaData.FirstLoad();
		UnityEngine.Debug.Log("First Data Load");
		// With Ending_Count 2 the label text is "3" followed by the localized "EndPlay" string;
		// with 0 the label is neither filled nor shown.
		if (GaCaData.Ending_Count > 0)
		{
			MainPublisher.me.EndingCount.text = string.Format("{0}", GaCaData.Ending_Count + 1) + Localization.Get("EndPlay");
			MainPublisher.me.EndingCount.gameObject.SetActive(true);
		}
		// Gold defaults to "5001", the value Reset writes when no ending has been counted.
		MainPublisher.me.Gold = decimal.Parse(PlayerPrefs.GetString("Gold", "5001"));
		MainPublisher.me.Honor = decimal.Parse(PlayerPrefs.GetString("Honor", "1"));
		// Crystal falls back first to the stored IAP_Crystal string and then to "1", so a save
		// without a Crystal key starts with the IAP_Crystal amount.
		MainPublisher.me.Crystal = decimal.Parse(PlayerPrefs.GetString("Crystal", PlayerPrefs.GetString("IAP_Crystal", "1")));
		MainPublisher.me.SavedFiver = PlayerPrefs.GetFloat("FiverSave", 0f);
		// FiverSave(0f) runs only when the saved value is positive.
		if (MainPublisher.me.SavedFiver > 0f)
		{
			MainPublisher.me.FiverSave(0f);
		}
		MainPublisher.me.Person_Count = PlayerPrefs.GetInt("Person_Count", 0);
		// Keys are "Person_" plus the index padded to three digits, so index 7 reads
		// "Person_007_LV"; these names must match Reset, GoldSave and Save_Person exactly. Level,
		// PC, chair, cushion, figure and name tag default to 0, while Total_toon_count and
		// Desk_Number default to 1.
		for (int i = 0; i < GaCaData.ALLPlayerCount; i++)
		{
			MainPublisher.me.cartoonists[i].Level = PlayerPrefs.GetInt(string.Format("Person_{0:000}_LV", i));
			MainPublisher.me.cartoonists[i].toon_name = PlayerPrefs.GetString(string.Format("Person_{0:000}_toon_name", i));
			MainPublisher.me.cartoonists[i].history = PlayerPrefs.GetString(string.Format("Person_{0:000}_history", i));
			MainPublisher.me.cartoonists[i].Total_toon_count = PlayerPrefs.GetInt(string.Format("Person_{0:000}_Total_toon_count", i), 1);
			MainPublisher.me.cartoonists[i].time_now = PlayerPrefs.GetFloat(string.Format("Person_{0:000}_time_now", i));
			// toon_count is a decimal, stored as a string with default "0".
			MainPublisher.me.cartoonists[i].toon_count = decimal.Parse(PlayerPrefs.GetString(string.Format("Person_{0:000}_toon_count", i), "0"));
			MainPublisher.me.cartoonists[i].PC_Number = PlayerPrefs.GetInt(string.Format("Person_{0:000}_PC_Number", i));
			MainPublisher.me.cartoonists[i].Desk_Number = PlayerPrefs.GetInt(string.Format("Person_{0:000}_Desk_Number", i), 1);
			MainPublisher.me.cartoonists[i].Chair_Number = PlayerPrefs.GetInt(string.Format("Person_{0:000}_Chair_Number", i));
			MainPublisher.me.cartoonists[i].Cushion_Number = PlayerPrefs.GetInt(string.Format("Person_{0:000}_Cushion_Number", i));
			MainPublisher.me.cartoonists[i].Figure_Number = PlayerPrefs.GetInt(string.Format("Person_{0:000}_Figure_Number", i));
			MainPublisher.me.cartoonists[i].NameTag_Number = PlayerPrefs.GetInt(string.Format("Person_{0:000}_NameTag_Number", i));
			// CT is not read from PlayerPrefs; each load copies it from CartoonistDB.cartoonistDB
			// at the same index.
			MainPublisher.me.cartoonists[i].CT = CartoonistDB.cartoonistDB[i].Comics_T;
		}
		// Reads items 1 to 15 in categories 0 to 5; item 0 is never loaded and keeps whatever the
		// array already held. Each possible count is set equal to the owned count, so both start
		// the session the same.
		for (int i = 0; i < 6; i++)
		{
			for (int j = 1; j < 16; j++)
			{
				// Category 2, item 5 reads the key "Personal_Item_Have_Quantity_002_005".
				MainPublisher.me.Personal_Item_Have_Quantoty[i, j] = PlayerPrefs.GetInt(string.Format("Personal_Item_Have_Quantity_{0:000}_{1:000}", i, j));
				MainPublisher.me.Personal_Item_Possible_Quantoty[i, j] = MainPublisher.me.Personal_Item_Have_Quantoty[i, j];
			}
		}
		MainPublisher.me.Ground_Number = PlayerPrefs.GetInt("Ground_Number", 0);
		MainPublisher.me.Ground_Lv = PlayerPrefs.GetInt("Ground_Lv", 0);
		MainPublisher.me.Wall_Number = PlayerPrefs.GetInt("Wall_Number", 0);
		MainPublisher.me.Wall_Lv = PlayerPrefs.GetInt("Wall_Lv", 0);
		// Ground_Change and Wall_Change run only after the numbers and levels for both have been
		// read.
		MainPublisher.me.Ground_Change(MainPublisher.me.Ground_Number);
		MainPublisher.me.Wall_Change(MainPublisher.me.Wall_Number);
		// These two loops are bounded by the lengths of MainPublisher.me's arrays, while Reset
		// clears a fixed 21 keys for each; every possible quantity is copied from the owned one.
		for (int i = 0; i < MainPublisher.me.Furniture_Have_Quantoty.Length; i++)
		{
			MainPublisher.me.Furniture_Have_Quantoty[i] = PlayerPrefs.GetInt(string.Format("Furniture_{0:000}_Have_Quantoty", i));
			MainPublisher.me.Furniture_Possible_Quantoty[i] = MainPublisher.me.Furniture_Have_Quantoty[i];
		}
		for (int i = 0; i < MainPublisher.me.Furniture_Wall_Have_Quantoty.Length; i++)
		{
			MainPublisher.me.Furniture_Wall_Have_Quantoty[i] = PlayerPrefs.GetInt(string.Format("Furniture_Wall_{0:000}_Have_Quantoty", i));
			MainPublisher.me.Furniture_Wall_Possible_Quantoty[i] = MainPublisher.me.Furniture_Wall_Have_Quantoty[i];
		}
		// Achievement progress goes into Arch_DB's static arrays, one entry for each element of
		// MainPublisher.me.AM.Arch, and CountUpdate runs once after all of them are filled.
		for (int i = 0; i < MainPublisher.me.AM.Arch.Length; i++)
		{
			Arch_DB.Fin[i] = PlayerPrefs.GetInt(string.Format("Arch_fin_{0:000}", i), 0);
			Arch_DB.Fin_Get[i] = PlayerPrefs.GetInt(string.Format("Arch_fin_get_{0:000}", i), 0);
			Arch_DB.Now_Number[i] = PlayerPrefs.GetFloat(string.Format("Arch_count_{0:000}", i), 0f);
		}
		MainPublisher.me.AM.CountUpdate();
		MainPublisher.me.Place_Lv = PlayerPrefs.GetInt("Place_Lv", 0);
		// Place_Lv is an index into the table, not a count: Place_Lv 3 gives
		// Possible_PlaceNumber[3], which is 12.
		MainPublisher.me.Maximun_Place = GaCaData.Possible_PlaceNumber[MainPublisher.me.Place_Lv];
		// From Place_Lv 5, where the place count reaches 20, BTN_right is shown; below that level
		// it is left as it is.
		if (MainPublisher.me.Place_Lv >= 5)
		{
			MainPublisher.me.BTN_right.SetActive(true);
		}
		// Places below Maximun_Place are shown and set from their saved number, default 100, and
		// direction, default 1; the rest are hidden. With Maximun_Place 6, indexes 0 to 5 are
		// shown and every higher index is hidden.
		for (int i = 0; i < MainPublisher.me.Place.Length; i++)
		{
			if (i < MainPublisher.me.Maximun_Place)
			{
				MainPublisher.me.Place[i].gameObject.SetActive(true);
				MainPublisher.me.Place[i].PlaceSetting(PlayerPrefs.GetInt(string.Format("Place_{0:000}_Number", i), 100), true);
				MainPublisher.me.Place[i].Direction_Setting(PlayerPrefs.GetInt(string.Format("Place_{0:000}_Direction", i), 1));
			}
			else
			{
				MainPublisher.me.Place[i].gameObject.SetActive(false);
			}
		}
		// The amount regenerated while away is the ad timer's elapsed seconds times perHeal,
		// subtracted from saved HP. The result is clamped to at least 0.
		MainPublisher.me.HP = PlayerPrefs.GetFloat("HP") - AD_timer.GetElapsed_Sec(0, 9) * MainPublisher.me.perHeal;
		// Example: saved HP 50, 100 elapsed seconds and perHeal 0.2 give 50 - 20 = 30; with 300
		// seconds the result is -10 and this check raises it to 0.
		if (MainPublisher.me.HP < 0f)
		{
			MainPublisher.me.HP = 0f;
		}
		// A value above HP_MAX becomes HP_MAX - 5 rather than HP_MAX itself, so with HP_MAX 100 it
		// is set to 95.
		if (MainPublisher.me.HP > MainPublisher.me.HP_MAX)
		{
			MainPublisher.me.HP = MainPublisher.me.HP_MAX - 5f;
		}
		// Wall_Setting receives Place_Lv, not Wall_Number or Wall_Lv, and runs after the places
		// have been shown or hidden.
		MainPublisher.me.Wall_Setting(MainPublisher.me.Place_Lv);
		// Each colony entry is passed to ColonyCheck right after it is read, with category 0 for
		// companies and 1 for countries, the same numbers Save_Colony switches on.
		for (int i = 0; i < MainPublisher.me.Colony_Company.Length; i++)
		{
			MainPublisher.me.Colony_Company[i] = PlayerPrefs.GetInt(string.Format("Colony_Company_{0:000}", i));
			MainPublisher.me.ColonyCheck(true, 0, i);
		}
		// The bound is one less than Colony_Country.Length, so the last element of that array is
		// neither read nor checked here.
		for (int i = 0; i < MainPublisher.me.Colony_Country.Length - 1; i++)
		{
			MainPublisher.me.Colony_Country[i] = PlayerPrefs.GetInt(string.Format("Colony_Country_{0:000}", i));
			MainPublisher.me.ColonyCheck(true, 1, i);
		}
		// Ten action counts are parsed from strings with default "1", the same value Reset writes.
		for (int i = 0; i < 10; i++)
		{
			MainPublisher.me.Action_Count[i] = decimal.Parse(PlayerPrefs.GetString(string.Format("Action_Count_{0:000}", i), "1"));
		}
	}

	/// <summary>
	/// Writes gold, HP and every cartoonist's time_now in one call, so these values are always
	/// saved together. Gold goes as a string and the rest as floats; the HP stored here is the
	/// value Load later reduces by the ad timer's elapsed time.
	/// </summary>
	public static void GoldSave()
	{
		PlayerPrefs.SetString("Gold", MainPublisher.me.Gold.ToString());
		PlayerPrefs.SetFloat("HP", MainPublisher.me.HP);
		for (int i = 0; i < GaCaData.ALLPlayerCount; i++)
		{
			PlayerPrefs.SetFloat(string.Format("Person_{0:000}_time_now", i), MainPublisher.me.cartoonists[i].time_now);
		}
	}

	/// <summary>
	/// Stores Honor as its decimal string under the key Load parses, where a key never written
	/// defaults to "1".
	/// </summary>
	public static void HonorSave()
	{
		PlayerPrefs.SetString("Honor", MainPublisher.me.Honor.ToString());
	}

	/// <summary>
	/// Writes the key Load reads first, so once saved it takes precedence over the IAP_Crystal
	/// fallback.
	/// </summary>
	public static void Save_Crystal()
	{
		PlayerPrefs.SetString("Crystal", MainPublisher.me.Crystal.ToString());
	}

	/// <summary>
	/// Writes only the level key for the given slot; the other Person_ keys that Load reads are not
	/// touched. Person_Number 12 writes "Person_012_LV".
	/// </summary>
	public static void Save_Person(int Person_Number, int Level)
	{
		PlayerPrefs.SetInt(string.Format("Person_{0:000}_LV", Person_Number), Level);
	}

	/// <summary>
	/// Copies one owned count from MainPublisher.me's array to its key; both indexes must lie
	/// inside that array or the read throws IndexOutOfRangeException.
	/// </summary>
	public static void Save_Personal_Item(int Category_Number, int Item_Number)
	{
		PlayerPrefs.SetInt(string.Format("Personal_Item_Have_Quantity_{0:000}_{1:000}", Category_Number, Item_Number), MainPublisher.me.Personal_Item_Have_Quantoty[Category_Number, Item_Number]);
	}

	/// <summary>
	/// true saves the floor furniture count and false the wall furniture count. The keys keep the
	/// exact spelling Load and Reset use, so a name changed in one place would leave existing saves
	/// unread.
	/// </summary>
	public static void Save_Furniture_count(int Item_Number, bool Ground_Wall)
	{
		if (Ground_Wall)
		{
			PlayerPrefs.SetInt(string.Format("Furniture_{0:000}_Have_Quantoty", Item_Number), MainPublisher.me.Furniture_Have_Quantoty[Item_Number]);
		}
		else
		{
			PlayerPrefs.SetInt(string.Format("Furniture_Wall_{0:000}_Have_Quantoty", Item_Number), MainPublisher.me.Furniture_Wall_Have_Quantoty[Item_Number]);
		}
	}

	/// <summary>
	/// Category 0 saves a company entry and 1 a country entry; any other category writes nothing.
	/// </summary>
	public static void Save_Colony(int Category_Number, int Item_Number)
	{
		switch (Category_Number)
		{
		case 0:
			PlayerPrefs.SetInt(string.Format("Colony_Company_{0:000}", Item_Number), MainPublisher.me.Colony_Company[Item_Number]);
			break;
		case 1:
			PlayerPrefs.SetInt(string.Format("Colony_Country_{0:000}", Item_Number), MainPublisher.me.Colony_Country[Item_Number]);
			break;
		}
	}

	/// <summary>
	/// Overwrites stored keys with starting values but changes no field in memory, so the game
	/// shows them only after Load runs again. IAP_Crystal, AD_Remove, Ending_Count and
	/// DB_Mode_Sample keep their stored values, and DB_Mode is kept when an ending has been
	/// counted.
	/// </summary>
	public static void Reset()
	{
		PlayerPrefs.SetInt("TutoTutoFin", 0);
		PlayerPrefs.SetInt("Package", 0);
		PlayerPrefs.SetInt("BGM", 0);
		PlayerPrefs.SetInt("Sound", 0);
		PlayerPrefs.SetInt("Manner", 0);
		PlayerPrefs.SetInt("LowPhone", 0);
		PlayerPrefs.SetString("PlayCount", "0");
		PlayerPrefs.SetString("PlayTime", "0");
		PlayerPrefs.SetInt("Tutorial_LV", 0);
		PlayerPrefs.SetInt("Lock_Lv", 0);
		PlayerPrefs.SetInt("Story_Number", 0);
		PlayerPrefs.SetInt("Review", 0);
		PlayerPrefs.SetInt("FaceBook", 0);
		PlayerPrefs.SetString("Honor", "1");
		// Crystal restarts at the stored IAP_Crystal amount, so that amount carries across a
		// reset.
		PlayerPrefs.SetString("Crystal", PlayerPrefs.GetString("IAP_Crystal", "1"));
		// Starting gold grows by a factor of 10000 for each counted ending: d starts at 10000 and
		// is multiplied once per ending, so Ending_Count 1 stores "100000001" and Ending_Count 2
		// stores "1000000000001". The seventh multiplication would pass decimal's maximum and
		// throw OverflowException, which happens at Ending_Count 7.
		if (PlayerPrefs.GetInt("Ending_Count", 0) > 0)
		{
			decimal d = 10000m;
			for (int i = 0; i < PlayerPrefs.GetInt("Ending_Count"); i++)
			{
				d *= 10000m;
			}
			PlayerPrefs.SetString("Gold", (1m + d).ToString());
			PlayerPrefs.SetInt("Person_Count", 0);
		}
		else
		{
			// Only a save with no endings gets DB_Mode cleared and the fixed "5001" gold.
			PlayerPrefs.SetInt("DB_Mode", 0);
			PlayerPrefs.SetString("Gold", "5001");
			PlayerPrefs.SetInt("Person_Count", 0);
		}
		// Per-cartoonist values mirror Load's defaults: 1 for Total_toon_count and Desk_Number,
		// empty strings for name and history, 0 everywhere else.
		for (int i = 0; i < GaCaData.ALLPlayerCount; i++)
		{
			PlayerPrefs.SetInt(string.Format("Person_{0:000}_LV", i), 0);
			PlayerPrefs.SetString(string.Format("Person_{0:000}_toon_name", i), string.Empty);
			PlayerPrefs.SetString(string.Format("Person_{0:000}_history", i), string.Empty);
			PlayerPrefs.SetInt(string.Format("Person_{0:000}_Total_toon_count", i), 1);
			PlayerPrefs.SetFloat(string.Format("Person_{0:000}_time_now", i), 0f);
			PlayerPrefs.SetString(string.Format("Person_{0:000}_toon_count", i), "0");
			PlayerPrefs.SetInt(string.Format("Person_{0:000}_PC_Number", i), 0);
			PlayerPrefs.SetInt(string.Format("Person_{0:000}_Desk_Number", i), 1);
			PlayerPrefs.SetInt(string.Format("Person_{0:000}_Chair_Number", i), 0);
			PlayerPrefs.SetInt(string.Format("Person_{0:000}_Cushion_Number", i), 0);
			PlayerPrefs.SetInt(string.Format("Person_{0:000}_Figure_Number", i), 0);
			PlayerPrefs.SetInt(string.Format("Person_{0:000}_NameTag_Number", i), 0);
		}
		// Clears the same item range Load reads, items 1 to 15 in six categories.
		for (int i = 0; i < 6; i++)
		{
			for (int j = 1; j < 16; j++)
			{
				PlayerPrefs.SetInt(string.Format("Personal_Item_Have_Quantity_{0:000}_{1:000}", i, j), 0);
			}
		}
		PlayerPrefs.SetInt("Ground_Number", 0);
		PlayerPrefs.SetInt("Ground_Lv", 0);
		PlayerPrefs.SetInt("Wall_Number", 0);
		PlayerPrefs.SetInt("Wall_Lv", 0);
		// The counts from here on are fixed: 21 floor and 21 wall furniture keys, 64 places, 32
		// wall entries, 10 company and 6 country colonies, 10 action counts and 48 achievements.
		// Keys beyond these counts keep their old values after a reset.
		for (int i = 0; i < 21; i++)
		{
			PlayerPrefs.SetInt(string.Format("Furniture_{0:000}_Have_Quantoty", i), 0);
		}
		for (int i = 0; i < 21; i++)
		{
			PlayerPrefs.SetInt(string.Format("Furniture_Wall_{0:000}_Have_Quantoty", i), 0);
		}
		PlayerPrefs.SetInt("Place_Lv", 0);
		// Place numbers return to 100, the default Load uses when a key was never written, and 64
		// matches the last Possible_PlaceNumber entry.
		for (int i = 0; i < 64; i++)
		{
			PlayerPrefs.SetInt(string.Format("Place_{0:000}_Number", i), 100);
		}
		for (int i = 0; i < 32; i++)
		{
			PlayerPrefs.SetInt(string.Format("Wall_{0:000}_Number", i), 100);
		}
		// HP is stored as 0, and Load then subtracts the ad timer's regeneration from it.
		PlayerPrefs.SetFloat("HP", 0f);
		for (int i = 0; i < 10; i++)
		{
			PlayerPrefs.SetInt(string.Format("Colony_Company_{0:000}", i), 0);
		}
		for (int i = 0; i < 6; i++)
		{
			PlayerPrefs.SetInt(string.Format("Colony_Country_{0:000}", i), 0);
		}
		// Action counts restart at "1", not "0".
		for (int i = 0; i < 10; i++)
		{
			PlayerPrefs.SetString(string.Format("Action_Count_{0:000}", i), "1");
		}
		for (int i = 0; i < 48; i++)
		{
			PlayerPrefs.SetInt(string.Format("Arch_fin_{0:000}", i), 0);
			PlayerPrefs.SetInt(string.Format("Arch_fin_get_{0:000}", i), 0);
			PlayerPrefs.SetFloat(string.Format("Arch_count_{0:000}", i), 0f);
		}
	}

	/// <summary>
	/// Turns a decimal into display text in the shared text field, choosing a branch by Language.
	/// Languages 0 and 1 write every nonzero four-digit group with its unit suffix, largest unit
	/// first, then cut the text by StringSize. Any other language starts from the full grouped
	/// number and, only when it is too long for size 10 or 9, or whenever the size is below 9,
	/// switches to a short form: one leading amount with a letter and, if nonzero, the next lower
	/// amount followed by "..". An empty result becomes "0".
	/// </summary>
	public static string HonorToString(decimal value, float StringSize)
	{
		GaCaData.text = string.Empty;
		if (GaCaData.Language == 0)
		{
			// Each unit test has two parts: the value must reach the unit, and its remainder
			// modulo the next larger unit, divided by this unit, must be at least 1, which skips
			// groups that are zero. The int cast drops the fraction, and {0:N0} adds the current
			// culture's group separators.
			if (value >= new decimal(-1593835520, 466537709, 54210, false, 0) && value % new decimal(268435456, 1042612833, 542101086, false, 0) / new decimal(-1593835520, 466537709, 54210, false, 0) >= 1m)
			{
				GaCaData.text += string.Format("{0:N0}자", (int)(value % new decimal(268435456, 1042612833, 542101086, false, 0) / new decimal(-1593835520, 466537709, 54210, false, 0)));
			}
			if (value >= new decimal(1661992960, 1808227885, 5, false, 0) && value % new decimal(-1593835520, 466537709, 54210, false, 0) / new decimal(1661992960, 1808227885, 5, false, 0) >= 1m)
			{
				GaCaData.text += string.Format("{0:N0}해", (int)(value % new decimal(-1593835520, 466537709, 54210, false, 0) / new decimal(1661992960, 1808227885, 5, false, 0)));
			}
			if (value >= new decimal(1874919424, 2328306, 0, false, 0) && value % new decimal(1661992960, 1808227885, 5, false, 0) / new decimal(1874919424, 2328306, 0, false, 0) >= 1m)
			{
				GaCaData.text += string.Format("{0:N0}경", (int)(value % new decimal(1661992960, 1808227885, 5, false, 0) / new decimal(1874919424, 2328306, 0, false, 0)));
			}
			if (value >= new decimal(-727379968, 232, 0, false, 0) && value % new decimal(1874919424, 2328306, 0, false, 0) / new decimal(-727379968, 232, 0, false, 0) >= 1m)
			{
				GaCaData.text += string.Format("{0:N0}조", (int)(value % new decimal(1874919424, 2328306, 0, false, 0) / new decimal(-727379968, 232, 0, false, 0)));
			}
			// Example for a value smaller than every larger unit, 123456789: the remainder is the
			// value itself, 123456789 / 100000000 is 1.23..., so "1" and its suffix are written;
			// then 23456789 / 10000 gives 2345, written "2,345" in a culture with comma
			// separators, and the last step adds "6,789".
			if (value >= 100000000m && value % new decimal(-727379968, 232, 0, false, 0) / 100000000m >= 1m)
			{
				GaCaData.text += string.Format("{0:N0}억", (int)(value % new decimal(-727379968, 232, 0, false, 0) / 100000000m));
			}
			// For 100000005 the ten-thousand group is skipped, because 0 / 10000 is below 1, so
			// the text jumps from the 100000000 group straight to "5".
			if (value >= 10000m && value % 100000000m / 10000m >= 1m)
			{
				GaCaData.text += string.Format("{0:N0}만", (int)(value % 100000000m / 10000m));
			}
			// The lowest group is written whenever it is nonzero; a value of exactly 0 fails every
			// test and leaves text empty until the final check.
			if (value % 10000m != 0m)
			{
				GaCaData.text += string.Format("{0:N0}", (int)(value % 10000m));
			}
			// Truncation covers four cases: 27 or more cuts to 27 characters plus "..", exactly 10
			// or 9 cut to that many plus "..", and below 9 cuts to the integer part of StringSize
			// plus "...". Any other size, such as 12, keeps the whole text. A 14-character text at
			// size 10 becomes its first 10 characters followed by "..".
			if (GaCaData.text.Length > 27 && StringSize >= 27f)
			{
				GaCaData.text = GaCaData.text.Substring(0, 27) + "..";
			}
			else if (GaCaData.text.Length > 10 && StringSize == 10f)
			{
				GaCaData.text = GaCaData.text.Substring(0, 10) + "..";
			}
			else if (GaCaData.text.Length > 9 && StringSize == 9f)
			{
				GaCaData.text = GaCaData.text.Substring(0, 9) + "..";
			}
			else if (StringSize < 9f && GaCaData.text.Length > StringSize)
			{
				GaCaData.text = GaCaData.text.Substring(0, (int)StringSize) + "...";
			}
			// Runs after truncation, so it catches the empty text that a value of 0 leaves behind.
			if (GaCaData.text == string.Empty)
			{
				GaCaData.text = "0";
			}
		}
		else if (GaCaData.Language == 1)
		{
			// Language 1 uses the same steps, thresholds and truncation as language 0; only the
			// suffix characters differ.
			if (value >= new decimal(-1593835520, 466537709, 54210, false, 0) && value % new decimal(268435456, 1042612833, 542101086, false, 0) / new decimal(-1593835520, 466537709, 54210, false, 0) >= 1m)
			{
				GaCaData.text += string.Format("{0:N0}枾", (int)(value % new decimal(268435456, 1042612833, 542101086, false, 0) / new decimal(-1593835520, 466537709, 54210, false, 0)));
			}
			if (value >= new decimal(1661992960, 1808227885, 5, false, 0) && value % new decimal(-1593835520, 466537709, 54210, false, 0) / new decimal(1661992960, 1808227885, 5, false, 0) >= 1m)
			{
				GaCaData.text += string.Format("{0:N0}垓", (int)(value % new decimal(-1593835520, 466537709, 54210, false, 0) / new decimal(1661992960, 1808227885, 5, false, 0)));
			}
			if (value >= new decimal(1874919424, 2328306, 0, false, 0) && value % new decimal(1661992960, 1808227885, 5, false, 0) / new decimal(1874919424, 2328306, 0, false, 0) >= 1m)
			{
				GaCaData.text += string.Format("{0:N0}京", (int)(value % new decimal(1661992960, 1808227885, 5, false, 0) / new decimal(1874919424, 2328306, 0, false, 0)));
			}
			if (value >= new decimal(-727379968, 232, 0, false, 0) && value % new decimal(1874919424, 2328306, 0, false, 0) / new decimal(-727379968, 232, 0, false, 0) >= 1m)
			{
				GaCaData.text += string.Format("{0:N0}兆", (int)(value % new decimal(1874919424, 2328306, 0, false, 0) / new decimal(-727379968, 232, 0, false, 0)));
			}
			if (value >= 100000000m && value % new decimal(-727379968, 232, 0, false, 0) / 100000000m >= 1m)
			{
				GaCaData.text += string.Format("{0:N0}億", (int)(value % new decimal(-727379968, 232, 0, false, 0) / 100000000m));
			}
			if (value >= 10000m && value % 100000000m / 10000m >= 1m)
			{
				GaCaData.text += string.Format("{0:N0}万", (int)(value % 100000000m / 10000m));
			}
			if (value % 10000m != 0m)
			{
				GaCaData.text += string.Format("{0:N0}", (int)(value % 10000m));
			}
			if (GaCaData.text.Length > 27 && StringSize >= 27f)
			{
				GaCaData.text = GaCaData.text.Substring(0, 27) + "..";
			}
			else if (GaCaData.text.Length > 10 && StringSize == 10f)
			{
				GaCaData.text = GaCaData.text.Substring(0, 10) + "..";
			}
			else if (GaCaData.text.Length > 9 && StringSize == 9f)
			{
				GaCaData.text = GaCaData.text.Substring(0, 9) + "..";
			}
			else if (StringSize < 9f && GaCaData.text.Length > StringSize)
			{
				GaCaData.text = GaCaData.text.Substring(0, (int)StringSize) + "...";
			}
			if (GaCaData.text == string.Empty)
			{
				GaCaData.text = "0";
			}
		}
		else
		{
			// Other languages begin with the whole grouped number, so any size of 27 or more,
			// where the branch below is empty, and any size that matches no branch keep it
			// unabbreviated.
			GaCaData.text = string.Format("{0:N0}", value);
			if (GaCaData.text.Length > 27 && StringSize >= 27f)
			{
			}
			else if (GaCaData.text.Length > 10 && StringSize == 10f)
			{
				// The size-10 short form picks the largest unit the value reaches; going down, the
				// units carry the letters i to a, with c for 1000000000, b for 1000000 and a for
				// 1000. The leading amount is cast to int, and if the next lower unit's amount is
				// at least 1 it follows with its letter and "..".
				if (value >= new decimal(-402653184, -1613725636, 54210108, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}i", (int)(value / new decimal(-402653184, -1613725636, 54210108, false, 0)));
					if (value % new decimal(-402653184, -1613725636, 54210108, false, 0) / new decimal(-1593835520, 466537709, 54210, false, 0) >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}h", (int)(value % new decimal(-402653184, -1613725636, 54210108, false, 0) / new decimal(-1593835520, 466537709, 54210, false, 0)));
						GaCaData.text += "..";
					}
				}
				else if (value >= new decimal(-1593835520, 466537709, 54210, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}h", (int)(value / new decimal(-1593835520, 466537709, 54210, false, 0)));
					if (value % new decimal(-1593835520, 466537709, 54210, false, 0) / new decimal(-559939584, 902409669, 54, false, 0) >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}g", (int)(value % new decimal(-1593835520, 466537709, 54210, false, 0) / new decimal(-559939584, 902409669, 54, false, 0)));
						GaCaData.text += "..";
					}
				}
				else if (value >= new decimal(-559939584, 902409669, 54, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}g", (int)(value / new decimal(-559939584, 902409669, 54, false, 0)));
					if (value % new decimal(-559939584, 902409669, 54, false, 0) / new decimal(-1486618624, 232830643, 0, false, 0) >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}f", (int)(value % new decimal(-559939584, 902409669, 54, false, 0) / new decimal(-1486618624, 232830643, 0, false, 0)));
						GaCaData.text += "..";
					}
				}
				else if (value >= new decimal(-1486618624, 232830643, 0, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}f", (int)(value / new decimal(-1486618624, 232830643, 0, false, 0)));
					if (value % new decimal(-1486618624, 232830643, 0, false, 0) / new decimal(-1530494976, 232830, 0, false, 0) >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}e", (int)(value % new decimal(-1486618624, 232830643, 0, false, 0) / new decimal(-1530494976, 232830, 0, false, 0)));
						GaCaData.text += "..";
					}
				}
				else if (value >= new decimal(-1530494976, 232830, 0, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}e", (int)(value / new decimal(-1530494976, 232830, 0, false, 0)));
					if (value % new decimal(-1530494976, 232830, 0, false, 0) / new decimal(-727379968, 232, 0, false, 0) >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}d", (int)(value % new decimal(-1530494976, 232830, 0, false, 0) / new decimal(-727379968, 232, 0, false, 0)));
						GaCaData.text += "..";
					}
				}
				else if (value >= new decimal(-727379968, 232, 0, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}d", (int)(value / new decimal(-727379968, 232, 0, false, 0)));
					if (value % new decimal(-727379968, 232, 0, false, 0) / 1000000000m >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}c", (int)(value % new decimal(-727379968, 232, 0, false, 0) / 1000000000m));
						GaCaData.text += "..";
					}
				}
				else if (value >= 1000000000m)
				{
					// For values that reach this step, 2000000000 gives "2c" with no "..", since
					// its remainder below 1000000000 is 0, while 2500000000 gives "2c500b..".
					GaCaData.text = string.Format("{0:N0}c", (int)(value / 1000000000m));
					if (value % 1000000000m / 1000000m >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}b", (int)(value % 1000000000m / 1000000m));
						GaCaData.text += "..";
					}
				}
				else if (value >= 1000000m)
				{
					// When the chain reaches this step with 123456789, whose grouped text
					// "123,456,789" is 11 characters, 123456789 / 1000000 gives 123 and 456789 /
					// 1000 gives 456, so the result is "123b456a..".
					GaCaData.text = string.Format("{0:N0}b", (int)(value / 1000000m));
					if (value % 1000000m / 1000m >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}a", (int)(value % 1000000m / 1000m));
						GaCaData.text += "..";
					}
				}
				else if (value >= 1000m)
				{
					// At the a step the remainder below 1000 is written with no letter after it.
					GaCaData.text = string.Format("{0:N0}a", (int)(value / 1000m));
					if (value % 1000m != 0m)
					{
						GaCaData.text += string.Format("{0:N0}", (int)(value % 1000m));
						GaCaData.text += "..";
					}
				}
				else
				{
					GaCaData.text = string.Format("{0:N0}", (int)value);
				}
			}
			else if (GaCaData.text.Length > 9 && StringSize == 9f)
			{
				// Size 9 repeats the size-10 ladder step for step; only the length test differs,
				// so a 10-character grouped number is abbreviated at size 9 but kept whole at size
				// 10.
				if (value >= new decimal(-402653184, -1613725636, 54210108, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}i", (int)(value / new decimal(-402653184, -1613725636, 54210108, false, 0)));
					if (value % new decimal(-402653184, -1613725636, 54210108, false, 0) / new decimal(-1593835520, 466537709, 54210, false, 0) >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}h", (int)(value % new decimal(-402653184, -1613725636, 54210108, false, 0) / new decimal(-1593835520, 466537709, 54210, false, 0)));
						GaCaData.text += "..";
					}
				}
				else if (value >= new decimal(-1593835520, 466537709, 54210, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}h", (int)(value / new decimal(-1593835520, 466537709, 54210, false, 0)));
					if (value % new decimal(-1593835520, 466537709, 54210, false, 0) / new decimal(-559939584, 902409669, 54, false, 0) >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}g", (int)(value % new decimal(-1593835520, 466537709, 54210, false, 0) / new decimal(-559939584, 902409669, 54, false, 0)));
						GaCaData.text += "..";
					}
				}
				else if (value >= new decimal(-559939584, 902409669, 54, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}g", (int)(value / new decimal(-559939584, 902409669, 54, false, 0)));
					if (value % new decimal(-559939584, 902409669, 54, false, 0) / new decimal(-1486618624, 232830643, 0, false, 0) >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}f", (int)(value % new decimal(-559939584, 902409669, 54, false, 0) / new decimal(-1486618624, 232830643, 0, false, 0)));
						GaCaData.text += "..";
					}
				}
				else if (value >= new decimal(-1486618624, 232830643, 0, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}f", (int)(value / new decimal(-1486618624, 232830643, 0, false, 0)));
					if (value % new decimal(-1486618624, 232830643, 0, false, 0) / new decimal(-1530494976, 232830, 0, false, 0) >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}e", (int)(value % new decimal(-1486618624, 232830643, 0, false, 0) / new decimal(-1530494976, 232830, 0, false, 0)));
						GaCaData.text += "..";
					}
				}
				else if (value >= new decimal(-1530494976, 232830, 0, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}e", (int)(value / new decimal(-1530494976, 232830, 0, false, 0)));
					if (value % new decimal(-1530494976, 232830, 0, false, 0) / new decimal(-727379968, 232, 0, false, 0) >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}d", (int)(value % new decimal(-1530494976, 232830, 0, false, 0) / new decimal(-727379968, 232, 0, false, 0)));
						GaCaData.text += "..";
					}
				}
				else if (value >= new decimal(-727379968, 232, 0, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}d", (int)(value / new decimal(-727379968, 232, 0, false, 0)));
					if (value % new decimal(-727379968, 232, 0, false, 0) / 1000000000m >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}c", (int)(value % new decimal(-727379968, 232, 0, false, 0) / 1000000000m));
						GaCaData.text += "..";
					}
				}
				else if (value >= 1000000000m)
				{
					GaCaData.text = string.Format("{0:N0}c", (int)(value / 1000000000m));
					if (value % 1000000000m / 1000000m >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}b", (int)(value % 1000000000m / 1000000m));
						GaCaData.text += "..";
					}
				}
				else if (value >= 1000000m)
				{
					GaCaData.text = string.Format("{0:N0}b", (int)(value / 1000000m));
					if (value % 1000000m / 1000m >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}a", (int)(value % 1000000m / 1000m));
						GaCaData.text += "..";
					}
				}
				else if (value >= 1000m)
				{
					GaCaData.text = string.Format("{0:N0}a", (int)(value / 1000m));
					if (value % 1000m != 0m)
					{
						GaCaData.text += string.Format("{0:N0}", (int)(value % 1000m));
						GaCaData.text += "..";
					}
				}
				else
				{
					GaCaData.text = string.Format("{0:N0}", (int)value);
				}
			}
			else if (StringSize < 9f)
			{
				// Below size 9 the short form is always built, with no length test first, and then
				// cut to StringSize characters if it is longer.
				if (value >= new decimal(-402653184, -1613725636, 54210108, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}i", (int)(value / new decimal(-402653184, -1613725636, 54210108, false, 0)));
					if (value % new decimal(-402653184, -1613725636, 54210108, false, 0) / new decimal(-1593835520, 466537709, 54210, false, 0) >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}h", (int)(value % new decimal(-402653184, -1613725636, 54210108, false, 0) / new decimal(-1593835520, 466537709, 54210, false, 0)));
						GaCaData.text += "..";
					}
				}
				else if (value >= new decimal(-1593835520, 466537709, 54210, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}h", (int)(value / new decimal(-1593835520, 466537709, 54210, false, 0)));
					if (value % new decimal(-1593835520, 466537709, 54210, false, 0) / new decimal(-559939584, 902409669, 54, false, 0) >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}g", (int)(value % new decimal(-1593835520, 466537709, 54210, false, 0) / new decimal(-559939584, 902409669, 54, false, 0)));
						GaCaData.text += "..";
					}
				}
				else if (value >= new decimal(-559939584, 902409669, 54, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}g", (int)(value / new decimal(-559939584, 902409669, 54, false, 0)));
					if (value % new decimal(-559939584, 902409669, 54, false, 0) / new decimal(-1486618624, 232830643, 0, false, 0) >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}f", (int)(value % new decimal(-559939584, 902409669, 54, false, 0) / new decimal(-1486618624, 232830643, 0, false, 0)));
						GaCaData.text += "..";
					}
				}
				else if (value >= new decimal(-1486618624, 232830643, 0, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}f", (int)(value / new decimal(-1486618624, 232830643, 0, false, 0)));
					if (value % new decimal(-1486618624, 232830643, 0, false, 0) / new decimal(-1530494976, 232830, 0, false, 0) >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}e", (int)(value % new decimal(-1486618624, 232830643, 0, false, 0) / new decimal(-1530494976, 232830, 0, false, 0)));
						GaCaData.text += "..";
					}
				}
				else if (value >= new decimal(-1530494976, 232830, 0, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}e", (int)(value / new decimal(-1530494976, 232830, 0, false, 0)));
					if (value % new decimal(-1530494976, 232830, 0, false, 0) / new decimal(-727379968, 232, 0, false, 0) >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}d", (int)(value % new decimal(-1530494976, 232830, 0, false, 0) / new decimal(-727379968, 232, 0, false, 0)));
						GaCaData.text += "..";
					}
				}
				else if (value >= new decimal(-727379968, 232, 0, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}d", (int)(value / new decimal(-727379968, 232, 0, false, 0)));
					if (value % new decimal(-727379968, 232, 0, false, 0) / 1000000000m >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}c", (int)(value % new decimal(-727379968, 232, 0, false, 0) / 1000000000m));
						GaCaData.text += "..";
					}
				}
				else if (value >= 1000000000m)
				{
					GaCaData.text = string.Format("{0:N0}c", (int)(value / 1000000000m));
					if (value % 1000000000m / 1000000m >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}b", (int)(value % 1000000000m / 1000000m));
						GaCaData.text += "..";
					}
				}
				else if (value >= 1000000m)
				{
					GaCaData.text = string.Format("{0:N0}b", (int)(value / 1000000m));
					if (value % 1000000m / 1000m >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}a", (int)(value % 1000000m / 1000m));
						GaCaData.text += "..";
					}
				}
				else if (value >= 1000m)
				{
					// At size 5, 1500 gives "1a500..", seven characters, which the cut below turns
					// into "1a500..."; 1000 gives "1a", short enough to keep, and 999 takes the
					// plain branch as "999".
					GaCaData.text = string.Format("{0:N0}a", (int)(value / 1000m));
					if (value % 1000m != 0m)
					{
						GaCaData.text += string.Format("{0:N0}", (int)(value % 1000m));
						GaCaData.text += "..";
					}
				}
				else
				{
					GaCaData.text = string.Format("{0:N0}", (int)value);
				}
				// The length is compared with the float size and the cut uses its integer part, so
				// size 4.5 cuts a 5-character text to its first 4 characters plus "...".
				if (GaCaData.text.Length > StringSize)
				{
					GaCaData.text = GaCaData.text.Substring(0, (int)StringSize) + "...";
				}
			}
			if (GaCaData.text == string.Empty)
			{
				GaCaData.text = "0";
			}
		}
		// Returns the string currently in text; a later call to this method or GToS replaces the
		// field but not a string already handed back.
		return GaCaData.text;
	}

	/// <summary>
	/// Produces the same output as HonorToString for the same value, size and Language, using
	/// identical thresholds, suffixes, letters and truncation, and writes through the same shared
	/// text field. A change to any formatting rule has to be made in both methods to keep them
	/// matching.
	/// </summary>
	public static string GToS(decimal value, float StringSize)
	{
		GaCaData.text = string.Empty;
		if (GaCaData.Language == 0)
		{
			// Language 0 writes nonzero four-digit groups with suffixes, largest first; 100000005,
			// smaller than every larger unit, yields the 100000000 group followed directly by "5".
			if (value >= new decimal(-1593835520, 466537709, 54210, false, 0) && value % new decimal(268435456, 1042612833, 542101086, false, 0) / new decimal(-1593835520, 466537709, 54210, false, 0) >= 1m)
			{
				GaCaData.text += string.Format("{0:N0}자", (int)(value % new decimal(268435456, 1042612833, 542101086, false, 0) / new decimal(-1593835520, 466537709, 54210, false, 0)));
			}
			if (value >= new decimal(1661992960, 1808227885, 5, false, 0) && value % new decimal(-1593835520, 466537709, 54210, false, 0) / new decimal(1661992960, 1808227885, 5, false, 0) >= 1m)
			{
				GaCaData.text += string.Format("{0:N0}해", (int)(value % new decimal(-1593835520, 466537709, 54210, false, 0) / new decimal(1661992960, 1808227885, 5, false, 0)));
			}
			if (value >= new decimal(1874919424, 2328306, 0, false, 0) && value % new decimal(1661992960, 1808227885, 5, false, 0) / new decimal(1874919424, 2328306, 0, false, 0) >= 1m)
			{
				GaCaData.text += string.Format("{0:N0}경", (int)(value % new decimal(1661992960, 1808227885, 5, false, 0) / new decimal(1874919424, 2328306, 0, false, 0)));
			}
			if (value >= new decimal(-727379968, 232, 0, false, 0) && value % new decimal(1874919424, 2328306, 0, false, 0) / new decimal(-727379968, 232, 0, false, 0) >= 1m)
			{
				GaCaData.text += string.Format("{0:N0}조", (int)(value % new decimal(1874919424, 2328306, 0, false, 0) / new decimal(-727379968, 232, 0, false, 0)));
			}
			if (value >= 100000000m && value % new decimal(-727379968, 232, 0, false, 0) / 100000000m >= 1m)
			{
				GaCaData.text += string.Format("{0:N0}억", (int)(value % new decimal(-727379968, 232, 0, false, 0) / 100000000m));
			}
			if (value >= 10000m && value % 100000000m / 10000m >= 1m)
			{
				GaCaData.text += string.Format("{0:N0}만", (int)(value % 100000000m / 10000m));
			}
			// The lowest group appears only when nonzero, so an input of 0 leaves the text empty
			// until the "0" check below.
			if (value % 10000m != 0m)
			{
				GaCaData.text += string.Format("{0:N0}", (int)(value % 10000m));
			}
			// Same truncation table as HonorToString: 27 and above to 27 plus "..", exactly 10 or
			// 9 to that many plus "..", below 9 to the integer part of StringSize plus "...", and
			// every other size left whole.
			if (GaCaData.text.Length > 27 && StringSize >= 27f)
			{
				GaCaData.text = GaCaData.text.Substring(0, 27) + "..";
			}
			else if (GaCaData.text.Length > 10 && StringSize == 10f)
			{
				GaCaData.text = GaCaData.text.Substring(0, 10) + "..";
			}
			else if (GaCaData.text.Length > 9 && StringSize == 9f)
			{
				GaCaData.text = GaCaData.text.Substring(0, 9) + "..";
			}
			else if (StringSize < 9f && GaCaData.text.Length > StringSize)
			{
				GaCaData.text = GaCaData.text.Substring(0, (int)StringSize) + "...";
			}
			if (GaCaData.text == string.Empty)
			{
				GaCaData.text = "0";
			}
		}
		else if (GaCaData.Language == 1)
		{
			// Language 1 differs from language 0 only in its suffix characters.
			if (value >= new decimal(-1593835520, 466537709, 54210, false, 0) && value % new decimal(268435456, 1042612833, 542101086, false, 0) / new decimal(-1593835520, 466537709, 54210, false, 0) >= 1m)
			{
				GaCaData.text += string.Format("{0:N0}枾", (int)(value % new decimal(268435456, 1042612833, 542101086, false, 0) / new decimal(-1593835520, 466537709, 54210, false, 0)));
			}
			if (value >= new decimal(1661992960, 1808227885, 5, false, 0) && value % new decimal(-1593835520, 466537709, 54210, false, 0) / new decimal(1661992960, 1808227885, 5, false, 0) >= 1m)
			{
				GaCaData.text += string.Format("{0:N0}垓", (int)(value % new decimal(-1593835520, 466537709, 54210, false, 0) / new decimal(1661992960, 1808227885, 5, false, 0)));
			}
			if (value >= new decimal(1874919424, 2328306, 0, false, 0) && value % new decimal(1661992960, 1808227885, 5, false, 0) / new decimal(1874919424, 2328306, 0, false, 0) >= 1m)
			{
				GaCaData.text += string.Format("{0:N0}京", (int)(value % new decimal(1661992960, 1808227885, 5, false, 0) / new decimal(1874919424, 2328306, 0, false, 0)));
			}
			if (value >= new decimal(-727379968, 232, 0, false, 0) && value % new decimal(1874919424, 2328306, 0, false, 0) / new decimal(-727379968, 232, 0, false, 0) >= 1m)
			{
				GaCaData.text += string.Format("{0:N0}兆", (int)(value % new decimal(1874919424, 2328306, 0, false, 0) / new decimal(-727379968, 232, 0, false, 0)));
			}
			if (value >= 100000000m && value % new decimal(-727379968, 232, 0, false, 0) / 100000000m >= 1m)
			{
				GaCaData.text += string.Format("{0:N0}億", (int)(value % new decimal(-727379968, 232, 0, false, 0) / 100000000m));
			}
			if (value >= 10000m && value % 100000000m / 10000m >= 1m)
			{
				GaCaData.text += string.Format("{0:N0}万", (int)(value % 100000000m / 10000m));
			}
			if (value % 10000m != 0m)
			{
				GaCaData.text += string.Format("{0:N0}", (int)(value % 10000m));
			}
			if (GaCaData.text.Length > 27 && StringSize >= 27f)
			{
				GaCaData.text = GaCaData.text.Substring(0, 27) + "..";
			}
			else if (GaCaData.text.Length > 10 && StringSize == 10f)
			{
				GaCaData.text = GaCaData.text.Substring(0, 10) + "..";
			}
			else if (GaCaData.text.Length > 9 && StringSize == 9f)
			{
				GaCaData.text = GaCaData.text.Substring(0, 9) + "..";
			}
			else if (StringSize < 9f && GaCaData.text.Length > StringSize)
			{
				GaCaData.text = GaCaData.text.Substring(0, (int)StringSize) + "...";
			}
			if (GaCaData.text == string.Empty)
			{
				GaCaData.text = "0";
			}
		}
		else
		{
			// The whole grouped number is the result whenever the size is 27 or more or matches
			// none of the branches below, for example StringSize 12.
			GaCaData.text = string.Format("{0:N0}", value);
			if (GaCaData.text.Length > 27 && StringSize >= 27f)
			{
			}
			else if (GaCaData.text.Length > 10 && StringSize == 10f)
			{
				// Size 10 short form: the leading unit's amount and letter, from i down to a, then
				// the next lower amount with its letter and ".." when that amount is at least 1.
				if (value >= new decimal(-402653184, -1613725636, 54210108, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}i", (int)(value / new decimal(-402653184, -1613725636, 54210108, false, 0)));
					if (value % new decimal(-402653184, -1613725636, 54210108, false, 0) / new decimal(-1593835520, 466537709, 54210, false, 0) >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}h", (int)(value % new decimal(-402653184, -1613725636, 54210108, false, 0) / new decimal(-1593835520, 466537709, 54210, false, 0)));
						GaCaData.text += "..";
					}
				}
				else if (value >= new decimal(-1593835520, 466537709, 54210, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}h", (int)(value / new decimal(-1593835520, 466537709, 54210, false, 0)));
					if (value % new decimal(-1593835520, 466537709, 54210, false, 0) / new decimal(-559939584, 902409669, 54, false, 0) >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}g", (int)(value % new decimal(-1593835520, 466537709, 54210, false, 0) / new decimal(-559939584, 902409669, 54, false, 0)));
						GaCaData.text += "..";
					}
				}
				else if (value >= new decimal(-559939584, 902409669, 54, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}g", (int)(value / new decimal(-559939584, 902409669, 54, false, 0)));
					if (value % new decimal(-559939584, 902409669, 54, false, 0) / new decimal(-1486618624, 232830643, 0, false, 0) >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}f", (int)(value % new decimal(-559939584, 902409669, 54, false, 0) / new decimal(-1486618624, 232830643, 0, false, 0)));
						GaCaData.text += "..";
					}
				}
				else if (value >= new decimal(-1486618624, 232830643, 0, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}f", (int)(value / new decimal(-1486618624, 232830643, 0, false, 0)));
					if (value % new decimal(-1486618624, 232830643, 0, false, 0) / new decimal(-1530494976, 232830, 0, false, 0) >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}e", (int)(value % new decimal(-1486618624, 232830643, 0, false, 0) / new decimal(-1530494976, 232830, 0, false, 0)));
						GaCaData.text += "..";
					}
				}
				else if (value >= new decimal(-1530494976, 232830, 0, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}e", (int)(value / new decimal(-1530494976, 232830, 0, false, 0)));
					if (value % new decimal(-1530494976, 232830, 0, false, 0) / new decimal(-727379968, 232, 0, false, 0) >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}d", (int)(value % new decimal(-1530494976, 232830, 0, false, 0) / new decimal(-727379968, 232, 0, false, 0)));
						GaCaData.text += "..";
					}
				}
				else if (value >= new decimal(-727379968, 232, 0, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}d", (int)(value / new decimal(-727379968, 232, 0, false, 0)));
					if (value % new decimal(-727379968, 232, 0, false, 0) / 1000000000m >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}c", (int)(value % new decimal(-727379968, 232, 0, false, 0) / 1000000000m));
						GaCaData.text += "..";
					}
				}
				else if (value >= 1000000000m)
				{
					// For values reaching this step, 2500000000 becomes "2c500b.." and 2000000000
					// becomes "2c", because a zero remainder adds nothing.
					GaCaData.text = string.Format("{0:N0}c", (int)(value / 1000000000m));
					if (value % 1000000000m / 1000000m >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}b", (int)(value % 1000000000m / 1000000m));
						GaCaData.text += "..";
					}
				}
				else if (value >= 1000000m)
				{
					// When the chain reaches this step with 123456789, the result is "123b456a..":
					// 123 millions, then 456 thousands.
					GaCaData.text = string.Format("{0:N0}b", (int)(value / 1000000m));
					if (value % 1000000m / 1000m >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}a", (int)(value % 1000000m / 1000m));
						GaCaData.text += "..";
					}
				}
				else if (value >= 1000m)
				{
					GaCaData.text = string.Format("{0:N0}a", (int)(value / 1000m));
					if (value % 1000m != 0m)
					{
						GaCaData.text += string.Format("{0:N0}", (int)(value % 1000m));
						GaCaData.text += "..";
					}
				}
				else
				{
					GaCaData.text = string.Format("{0:N0}", (int)value);
				}
			}
			else if (GaCaData.text.Length > 9 && StringSize == 9f)
			{
				// Size 9 runs the same ladder as size 10; only the length test that selects it
				// differs.
				if (value >= new decimal(-402653184, -1613725636, 54210108, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}i", (int)(value / new decimal(-402653184, -1613725636, 54210108, false, 0)));
					if (value % new decimal(-402653184, -1613725636, 54210108, false, 0) / new decimal(-1593835520, 466537709, 54210, false, 0) >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}h", (int)(value % new decimal(-402653184, -1613725636, 54210108, false, 0) / new decimal(-1593835520, 466537709, 54210, false, 0)));
						GaCaData.text += "..";
					}
				}
				else if (value >= new decimal(-1593835520, 466537709, 54210, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}h", (int)(value / new decimal(-1593835520, 466537709, 54210, false, 0)));
					if (value % new decimal(-1593835520, 466537709, 54210, false, 0) / new decimal(-559939584, 902409669, 54, false, 0) >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}g", (int)(value % new decimal(-1593835520, 466537709, 54210, false, 0) / new decimal(-559939584, 902409669, 54, false, 0)));
						GaCaData.text += "..";
					}
				}
				else if (value >= new decimal(-559939584, 902409669, 54, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}g", (int)(value / new decimal(-559939584, 902409669, 54, false, 0)));
					if (value % new decimal(-559939584, 902409669, 54, false, 0) / new decimal(-1486618624, 232830643, 0, false, 0) >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}f", (int)(value % new decimal(-559939584, 902409669, 54, false, 0) / new decimal(-1486618624, 232830643, 0, false, 0)));
						GaCaData.text += "..";
					}
				}
				else if (value >= new decimal(-1486618624, 232830643, 0, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}f", (int)(value / new decimal(-1486618624, 232830643, 0, false, 0)));
					if (value % new decimal(-1486618624, 232830643, 0, false, 0) / new decimal(-1530494976, 232830, 0, false, 0) >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}e", (int)(value % new decimal(-1486618624, 232830643, 0, false, 0) / new decimal(-1530494976, 232830, 0, false, 0)));
						GaCaData.text += "..";
					}
				}
				else if (value >= new decimal(-1530494976, 232830, 0, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}e", (int)(value / new decimal(-1530494976, 232830, 0, false, 0)));
					if (value % new decimal(-1530494976, 232830, 0, false, 0) / new decimal(-727379968, 232, 0, false, 0) >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}d", (int)(value % new decimal(-1530494976, 232830, 0, false, 0) / new decimal(-727379968, 232, 0, false, 0)));
						GaCaData.text += "..";
					}
				}
				else if (value >= new decimal(-727379968, 232, 0, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}d", (int)(value / new decimal(-727379968, 232, 0, false, 0)));
					if (value % new decimal(-727379968, 232, 0, false, 0) / 1000000000m >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}c", (int)(value % new decimal(-727379968, 232, 0, false, 0) / 1000000000m));
						GaCaData.text += "..";
					}
				}
				else if (value >= 1000000000m)
				{
					GaCaData.text = string.Format("{0:N0}c", (int)(value / 1000000000m));
					if (value % 1000000000m / 1000000m >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}b", (int)(value % 1000000000m / 1000000m));
						GaCaData.text += "..";
					}
				}
				else if (value >= 1000000m)
				{
					GaCaData.text = string.Format("{0:N0}b", (int)(value / 1000000m));
					if (value % 1000000m / 1000m >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}a", (int)(value % 1000000m / 1000m));
						GaCaData.text += "..";
					}
				}
				else if (value >= 1000m)
				{
					GaCaData.text = string.Format("{0:N0}a", (int)(value / 1000m));
					if (value % 1000m != 0m)
					{
						GaCaData.text += string.Format("{0:N0}", (int)(value % 1000m));
						GaCaData.text += "..";
					}
				}
				else
				{
					GaCaData.text = string.Format("{0:N0}", (int)value);
				}
			}
			else if (StringSize < 9f)
			{
				// Below size 9 the short form is always built and then cut to StringSize
				// characters if longer.
				if (value >= new decimal(-402653184, -1613725636, 54210108, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}i", (int)(value / new decimal(-402653184, -1613725636, 54210108, false, 0)));
					if (value % new decimal(-402653184, -1613725636, 54210108, false, 0) / new decimal(-1593835520, 466537709, 54210, false, 0) >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}h", (int)(value % new decimal(-402653184, -1613725636, 54210108, false, 0) / new decimal(-1593835520, 466537709, 54210, false, 0)));
						GaCaData.text += "..";
					}
				}
				else if (value >= new decimal(-1593835520, 466537709, 54210, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}h", (int)(value / new decimal(-1593835520, 466537709, 54210, false, 0)));
					if (value % new decimal(-1593835520, 466537709, 54210, false, 0) / new decimal(-559939584, 902409669, 54, false, 0) >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}g", (int)(value % new decimal(-1593835520, 466537709, 54210, false, 0) / new decimal(-559939584, 902409669, 54, false, 0)));
						GaCaData.text += "..";
					}
				}
				else if (value >= new decimal(-559939584, 902409669, 54, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}g", (int)(value / new decimal(-559939584, 902409669, 54, false, 0)));
					if (value % new decimal(-559939584, 902409669, 54, false, 0) / new decimal(-1486618624, 232830643, 0, false, 0) >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}f", (int)(value % new decimal(-559939584, 902409669, 54, false, 0) / new decimal(-1486618624, 232830643, 0, false, 0)));
						GaCaData.text += "..";
					}
				}
				else if (value >= new decimal(-1486618624, 232830643, 0, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}f", (int)(value / new decimal(-1486618624, 232830643, 0, false, 0)));
					if (value % new decimal(-1486618624, 232830643, 0, false, 0) / new decimal(-1530494976, 232830, 0, false, 0) >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}e", (int)(value % new decimal(-1486618624, 232830643, 0, false, 0) / new decimal(-1530494976, 232830, 0, false, 0)));
						GaCaData.text += "..";
					}
				}
				else if (value >= new decimal(-1530494976, 232830, 0, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}e", (int)(value / new decimal(-1530494976, 232830, 0, false, 0)));
					if (value % new decimal(-1530494976, 232830, 0, false, 0) / new decimal(-727379968, 232, 0, false, 0) >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}d", (int)(value % new decimal(-1530494976, 232830, 0, false, 0) / new decimal(-727379968, 232, 0, false, 0)));
						GaCaData.text += "..";
					}
				}
				else if (value >= new decimal(-727379968, 232, 0, false, 0))
				{
					GaCaData.text = string.Format("{0:N0}d", (int)(value / new decimal(-727379968, 232, 0, false, 0)));
					if (value % new decimal(-727379968, 232, 0, false, 0) / 1000000000m >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}c", (int)(value % new decimal(-727379968, 232, 0, false, 0) / 1000000000m));
						GaCaData.text += "..";
					}
				}
				else if (value >= 1000000000m)
				{
					GaCaData.text = string.Format("{0:N0}c", (int)(value / 1000000000m));
					if (value % 1000000000m / 1000000m >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}b", (int)(value % 1000000000m / 1000000m));
						GaCaData.text += "..";
					}
				}
				else if (value >= 1000000m)
				{
					GaCaData.text = string.Format("{0:N0}b", (int)(value / 1000000m));
					if (value % 1000000m / 1000m >= 1m)
					{
						GaCaData.text += string.Format("{0:N0}a", (int)(value % 1000000m / 1000m));
						GaCaData.text += "..";
					}
				}
				else if (value >= 1000m)
				{
					// 1500 gives "1a500.." here, which at size 5 the cut below turns into
					// "1a500..."; 1000 gives "1a".
					GaCaData.text = string.Format("{0:N0}a", (int)(value / 1000m));
					if (value % 1000m != 0m)
					{
						GaCaData.text += string.Format("{0:N0}", (int)(value % 1000m));
						GaCaData.text += "..";
					}
				}
				else
				{
					GaCaData.text = string.Format("{0:N0}", (int)value);
				}
				// The comparison uses the float size and the cut its integer part, so 4.5 keeps 4
				// characters before "...".
				if (GaCaData.text.Length > StringSize)
				{
					GaCaData.text = GaCaData.text.Substring(0, (int)StringSize) + "...";
				}
			}
			if (GaCaData.text == string.Empty)
			{
				GaCaData.text = "0";
			}
		}
		// The returned string is the current content of the shared text field.
		return GaCaData.text;
	}
}
