/*
 * Keeps one saved timestamp per slot in PlayerPrefs, under a key family for category 0 and another
 * for category 1, and measures the time since it against the per-slot second limits. Load creates
 * a timestamp for a slot that has none and marks that slot possible, so a slot's first use is open
 * at once. AD_Check only sets the possible flags in GaCaData to true, and other code clears them
 * after calling Save.
 */
using UnityEngine;
using System;

public static class AD_timer
{
	/// <summary>
	/// Seconds per slot, indexed by Number, that category 0 must wait; category 1 uses the array
	/// below.
	/// </summary>
	public static int[] LimitTime_Sec_Food = { 43200, 300, 450, 600, 900, 1200, 1500, 86400, 86400};

	public static int[] LimitTime_Sec_Award = { 100, 300, 500, 700, 900, 1200, 1500, 1800, 2400 };

	/// <summary>
	/// Parses the stored local-time string; with no entry it saves now, sets the possible flag and
	/// returns now, so the gap is about zero.
	/// </summary>
	private static DateTime Load(int Category, int Number)
	{
		string Loaded = string.Empty;
		switch (Category)
		{
			case 0:
				Loaded = PlayerPrefs.GetString(string.Format("Other_LastTimes_{0}", Number), null);
				if (string.IsNullOrEmpty(Loaded))
				{
					Save(Category, Number);
                    Debug.Log("A-" + Number);
					GaCaData.Other_Possible[Number] = true;
					// The timestamp is written and parsed as text in the current culture's date
					// format.
					Loaded = DateTime.Now.ToString();
				}
				break;
			case 1:
				Loaded = PlayerPrefs.GetString(string.Format("Award_LastTimes_{0}", Number), null);
				if (string.IsNullOrEmpty(Loaded))
				{
					Save(Category, Number);
					GaCaData.Award_Possible[Number] = true;
					Loaded = DateTime.Now.ToString();
				}
				break;
		}

		return Convert.ToDateTime(Loaded);
	}

	public static void Save(int Category, int Number)
	{
		// 현재 시간 값을 string 값으로 변환해서 저장한다.

		string change = DateTime.Now.ToString();
		switch (Category)
		{
			case 0:
				PlayerPrefs.SetString(string.Format("Other_LastTimes_{0}", Number), change);
				break;
			case 1:
				PlayerPrefs.SetString(string.Format("Award_LastTimes_{0}", Number), change);
				break;
		}
	}

	public static void AD_Check(int Category, int Number)
	{
		DateTime PastTime = Load(Category, Number);
		TimeSpan TimeGap = (DateTime.Now - PastTime);


		switch (Category)
		{
			case 0:
				// The cast truncates, so with a limit of 300 a gap of 300.9 seconds gives 300,
				// which is not over the limit; the slot opens at 301 seconds.
				if ((int)TimeGap.TotalSeconds > LimitTime_Sec_Food[Number])
				{
					GaCaData.Other_Possible[Number] = true;					
				}
				break;
			case 1:
				if ((int)TimeGap.TotalSeconds > LimitTime_Sec_Award[Number])
				{
					GaCaData.Award_Possible[Number] = true;					
				}
				break;
		}
	}

	/// <summary>
	/// Returns the seconds elapsed since the last save. It returns -1 when the elapsed time is zero
	/// or negative, e.g. when the device clock was moved back.
	/// </summary>
	public static int GetElapsed_Sec(int Category, int Number)
	{
		DateTime PastTime = Load(Category, Number);
		TimeSpan TimeGap = (DateTime.Now - PastTime);

		if (TimeGap.TotalSeconds > 0)
		{
			return (int)TimeGap.TotalSeconds;
		}
		else
		{
			return -1;
		}
	}
}
