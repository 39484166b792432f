// Replacement for NGUI, the third-party UI kit the screens are built with (no registry serves it): the
// widgets' called members only. The game's text table is an asset the project lacks, so Localization.Get
// returns the key, as NGUI does for a key with no row.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = string.Empty;
}

public class UISprite : MonoBehaviour
{
	public string spriteName = string.Empty;
	public float fillAmount = 1f;
}

public class UISlider : MonoBehaviour
{
	public float value;
}

public class UI2DSprite : MonoBehaviour
{
	public Sprite sprite2D;
}

/// <summary>Sets the label on its own object to the text of its key whenever it is enabled.</summary>
public class UILocalize : MonoBehaviour
{
	public string key;

	void OnEnable()
	{
		UILabel label = GetComponent<UILabel>();
		if (label != null)
			label.text = Localization.Get(key);
	}
}

public static class Localization
{
	public static string Get(string key)
	{
		return key;
	}
}
