// Stand-in for the Unity engine: PlayerPrefs (kept in <persistentDataPath>/PlayerPrefs.json).
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly object s_Lock = new object();
        static Dictionary<string, JsonElement> s_Values;
        static string s_File;

        static Dictionary<string, JsonElement> Values
        {
            get
            {
                string file = Path.Combine(HeadlessHost.PersistentDataPath, "PlayerPrefs.json");
                if (s_Values == null || s_File != file)
                {
                    s_File = file;
                    s_Values = new Dictionary<string, JsonElement>();
                    if (File.Exists(file))
                    {
                        try
                        {
                            s_Values = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(file)) ?? s_Values;
                        }
                        catch (JsonException e)
                        {
                            Debug.LogWarning("PlayerPrefs: unreadable " + file + ": " + e.Message);
                        }
                    }
                }
                return s_Values;
            }
        }

        internal static void Reload() { lock (s_Lock) s_Values = null; }

        static void Set(string key, object value)
        {
            lock (s_Lock)
            {
                Values[key] = JsonSerializer.SerializeToElement(value);
                Save();
            }
        }

        public static void SetString(string key, string value) { Set(key, value ?? ""); }

        public static string GetString(string key)
        {
            lock (s_Lock)
                return Values.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.String ? e.GetString() : "";
        }
        public static int GetInt(string key, int defaultValue)
        {
            lock (s_Lock)
                return Values.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.Number && e.TryGetInt32(out int v) ? v : defaultValue;
        }

        public static bool HasKey(string key) { lock (s_Lock) return Values.ContainsKey(key); }
        /// <summary>
        /// Deleting a key writes the file at once here. Unity writes it only on Save or when the
        /// application quits.
        /// </summary>
        public static void DeleteKey(string key) { lock (s_Lock) { if (Values.Remove(key)) Save(); } }

        // Writes the file (each Set also writes it, so nothing is lost when the host stops).
        public static void Save()
        {
            lock (s_Lock)
            {
                Dictionary<string, JsonElement> v = Values;
                Directory.CreateDirectory(Path.GetDirectoryName(s_File));
                File.WriteAllText(s_File, JsonSerializer.Serialize(v, new JsonSerializerOptions { WriteIndented = true }));
            }
        }
    }
}
