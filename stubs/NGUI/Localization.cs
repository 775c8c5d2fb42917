// Stand-in for NGUI: Localization (the languages of the Resources/Localization CSV table, and the chosen one, kept in
// PlayerPrefs "Language").
using UnityEngine;

public static class Localization
{
    // The language columns of the table's header row ("KEY,English,..."); null when there is no table.
    public static string[] knownLanguages
    {
        get
        {
            TextAsset csv = Resources.Load<TextAsset>("Localization");
            if (csv == null || string.IsNullOrEmpty(csv.text)) return null;
            string[] header = csv.text.Split('\n')[0].TrimEnd('\r').Split(',');
            string[] languages = new string[header.Length - 1];
            for (int i = 1; i < header.Length; i++) languages[i - 1] = header[i].Trim();
            return languages;
        }
    }

    public static string language
    {
        get
        {
            if (PlayerPrefs.HasKey("Language")) return PlayerPrefs.GetString("Language");
            string[] known = knownLanguages;
            return known != null && known.Length > 0 ? known[0] : "English";
        }
        set { PlayerPrefs.SetString("Language", value); }
    }
}
