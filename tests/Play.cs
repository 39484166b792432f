using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A player's session: starts the game through the host, with its own PlayerPrefs file, and types
/// the host's commands.
/// </summary>
public abstract class Play : IDisposable
{
	protected readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");

	protected MainPublisher Main { get { return MainPublisher.me; } }

	protected Play()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
	}

	protected void Start(RuntimePlatform platform = RuntimePlatform.Android, SystemLanguage language = SystemLanguage.English, int seed = 7)
	{
		Host.Start(prefs, platform, language, seed);
		Host.Wait(0.1f);
	}

	/// <summary>Starts and presses the title's start button.</summary>
	protected void StartMain(RuntimePlatform platform = RuntimePlatform.Android, SystemLanguage language = SystemLanguage.English)
	{
		Start(platform, language);
		PressStart();
	}

	/// <summary>The title's start button, and the main scene's first frames.</summary>
	protected void PressStart()
	{
		Run("tap Lobby GameStart");
		Host.Wait(0.1f);
	}

	/// <summary>Saves, as quitting does, and starts again on the same saves.</summary>
	protected void Restart()
	{
		PlayerPrefs.Save();
		StartMain();
	}

	/// <summary>Writes a save before the game starts, as an earlier run would have.</summary>
	protected void Saved(string key, object value)
	{
		PlayerPrefs.Open(prefs);
		if (value is int i)
			PlayerPrefs.SetInt(key, i);
		else
			PlayerPrefs.SetString(key, value.ToString());
		PlayerPrefs.Save();
	}

	/// <summary>Hires the artist as a player does: artist 0 for free, the others by fame.</summary>
	protected void Hire(int number, string title = "Title")
	{
		if (Main.Honor < GaCaData.Cartoonist_Need_honor[number])
			Main.GetHonor(GaCaData.Cartoonist_Need_honor[number] - Main.Honor, true);
		Run(string.Format("tap Cartoonist_{0:000} OnClick", number));
		if (number > 0)
			Run("tap Popup_Lock_Person Unlock");
		Run("type MainPublisher.Name_Input " + title);
		Run("tap MainPublisher NameOK");
	}

	/// <summary>The options button of the main scene.</summary>
	protected Option_window OpenOptions()
	{
		Run("tap MainPublisher Popup Option_window true");
		return Option_window.me;
	}

	/// <summary>Types a code into the open options window and checks it.</summary>
	protected Option_window Code(string code)
	{
		Run("tap Option_window CodeWriting");
		Run("type Option_window.Target_Drip " + code);
		Run("tap Option_window ChdeCheck");
		return Option_window.me;
	}

	protected string Run(string line)
	{
		StringWriter output = new StringWriter();
		Host.Command(line, output);
		Assert.DoesNotContain("error", output.ToString());
		return output.ToString();
	}

	protected T Get<T>(string name) where T : class
	{
		return Host.Find(name).GetComponent<T>();
	}

	protected bool On(string name)
	{
		return Host.Find(name).activeSelf;
	}

	public void Dispose()
	{
		File.Delete(prefs);
	}
}
