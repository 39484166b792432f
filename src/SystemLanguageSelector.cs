/*
 * Each time the object is enabled, this maps the device language to Korean, Japanese or English
 * (any other language). It stores that name under the "Language" PlayerPrefs key and sets
 * GaCaData.Language to 0, 1 or 2, which Popup_Lock_Person compares against 2 to choose word order.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class SystemLanguageSelector : MonoBehaviour {

    private static Dictionary<string, int> SLS;
    public SystemLanguageSelector()
    {
    }

    void OnEnable()
    {
        switch (Application.systemLanguage)
        {
            case SystemLanguage.Korean:
                SetLanguage("Korean");
                break;
            case SystemLanguage.Japanese:
                SetLanguage("Japanese");
                break;
            default:
                SetLanguage("English");
                break;
        }
    }
    

    private void SetLanguage(string language)
    {
        PlayerPrefs.SetString("Language", language);
        switch (language)
        {
            case "Korean":
                GaCaData.Language = 0;
                break;
            case "Japanese":
                GaCaData.Language = 1;
                break;
            case "English":
                GaCaData.Language = 2;
                break;
        }
    }
}
