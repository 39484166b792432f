// The start: does the engine's part and no more. It loads the title scene, runs frames, and takes a
// player's commands, one a line:
//   tap OBJECT METHOD [ARG...]   calls that public method on a script of the named object, as a button does
//   type OBJECT TEXT             sets the text of that object's label, as an input field does
//   wait SECONDS                 runs frames for that much game time
//   show OBJECT                  prints its scripts' fields
//   quit                         saves PlayerPrefs and exits (so does the end of input)
// Options: --prefs FILE, --platform Android|IPhonePlayer, --language Korean|Japanese|English, --seed N.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
	/// <summary>Game time of one frame, in seconds.</summary>
	public const float Frame = 0.05f;

	public static int Main(string[] args)
	{
		string prefs = "PlayerPrefs.txt";
		RuntimePlatform platform = RuntimePlatform.Android;
		SystemLanguage language = SystemLanguage.English;
		int seed = Environment.TickCount;
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			switch (args[i])
			{
				case "--prefs":
					prefs = args[i + 1];
					break;
				case "--platform":
					platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), args[i + 1]);
					break;
				case "--language":
					language = (SystemLanguage)Enum.Parse(typeof(SystemLanguage), args[i + 1]);
					break;
				case "--seed":
					seed = int.Parse(args[i + 1]);
					break;
				default:
					Console.Error.WriteLine("unknown option " + args[i]);
					return 2;
			}
		}

		Start(prefs, platform, language, seed);
		string line;
		while ((line = Console.ReadLine()) != null && Command(line, Console.Out))
		{
		}
		PlayerPrefs.Save();
		return 0;
	}

	/// <summary>A new start: every object goes, the saves are read from prefs, and the title loads.</summary>
	public static void Start(string prefs, RuntimePlatform platform, SystemLanguage language, int seed)
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.Reset();
		PlayerPrefs.Open(prefs);
		UM_InAppPurchaseManager.Clear();
		Application.platform = platform;
		Application.systemLanguage = language;
		UnityEngine.Random.InitState(seed);
		Engine.SceneBuilder = Scenes.Build;
		Application.LoadLevel(Scenes.Title);
		Engine.RunFrame(0f);
	}

	public static void Wait(float seconds)
	{
		for (int i = (int)Math.Round(seconds / Frame); i > 0; i--)
			Engine.RunFrame(Frame);
	}

	/// <summary>The live object of that name, or null.</summary>
	public static GameObject Find(string name)
	{
		return Engine.Objects.LastOrDefault(o => o.name == name);
	}

	/// <summary>Runs one command line; false once the player quits.</summary>
	public static bool Command(string line, TextWriter output)
	{
		string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return true;
		try
		{
			switch (words[0])
			{
				case "tap":
					Tap(Need(words, 1), Need(words, 2), words.Skip(3).ToArray());
					break;
				case "type":
					string[] parts = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
					Object(Need(words, 1)).GetComponent<UILabel>().text = parts.Length > 2 ? parts[2] : string.Empty;
					break;
				case "wait":
					Wait(float.Parse(Need(words, 1), CultureInfo.InvariantCulture));
					break;
				case "show":
					Show(Object(Need(words, 1)), output);
					break;
				case "quit":
					return false;
				default:
					output.WriteLine("unknown command " + words[0]);
					break;
			}
		}
		catch (Exception e)
		{
			while (e is TargetInvocationException && e.InnerException != null)
				e = e.InnerException;
			output.WriteLine("error: " + e.Message);
		}
		return true;
	}

	static string Need(string[] words, int i)
	{
		if (i >= words.Length)
			throw new ArgumentException("too few words");
		return words[i];
	}

	static GameObject Object(string name)
	{
		GameObject go = Find(name);
		if (go == null)
			throw new ArgumentException("no object named " + name);
		return go;
	}

	static void Tap(string name, string method, string[] args)
	{
		GameObject go = Object(name);
		foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
		{
			MethodInfo m = script.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
				.FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
			if (m == null)
				continue;
			ParameterInfo[] ps = m.GetParameters();
			object[] values = new object[ps.Length];
			for (int i = 0; i < ps.Length; i++)
				values[i] = Argument(args[i], ps[i].ParameterType);
			m.Invoke(script, values);
			return;
		}
		throw new ArgumentException(string.Format("{0} has no method {1} taking {2} arguments", name, method, args.Length));
	}

	static object Argument(string word, Type type)
	{
		if (type == typeof(GameObject))
			return Object(word);
		if (typeof(Component).IsAssignableFrom(type))
			return Object(word).GetComponents<Component>().First(c => type.IsInstanceOfType(c));
		if (type == typeof(string))
			return word;
		return Convert.ChangeType(word, type, CultureInfo.InvariantCulture);
	}

	/// <summary>Prints the object's state and each of its scripts' fields.</summary>
	static void Show(GameObject go, TextWriter output)
	{
		output.WriteLine("{0} ({1})", go.name, go.activeSelf ? "on" : "off");
		foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>())
		{
			output.WriteLine("  {0}", script.GetType().Name);
			foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				output.WriteLine("    {0} = {1}", field.Name, Value(field.GetValue(script)));
		}
	}

	static string Value(object value)
	{
		switch (value)
		{
			case null:
				return "null";
			case string s:
				return "\"" + s + "\"";
			case GameObject go:
				return go.activeSelf ? "on" : "off";
			case UILabel label:
				return "\"" + label.text + "\"";
			case UISlider slider:
				return slider.value.ToString(CultureInfo.InvariantCulture);
			case UISprite sprite:
				return "sprite " + sprite.spriteName;
			case UI2DSprite sprite2D:
				return "sprite " + (sprite2D.sprite2D == null ? "none" : sprite2D.sprite2D.name);
			case SpriteRenderer renderer:
				return renderer.gameObject.activeSelf ? "sprite " + (renderer.sprite == null ? "none" : renderer.sprite.name) : "off";
			case Component component:
				return component.gameObject.name;
			case UnityEngine.Object blank:
				return blank.name;
			case int[,] grid:
				return string.Join(" | ", Enumerable.Range(0, grid.GetLength(0)).Select(r => string.Join(",", Enumerable.Range(0, grid.GetLength(1)).Select(c => grid[r, c]))));
			case IEnumerable list:
				return "[" + string.Join(", ", list.Cast<object>().Select(Value)) + "]";
			default:
				return Convert.ToString(value, CultureInfo.InvariantCulture);
		}
	}
}
