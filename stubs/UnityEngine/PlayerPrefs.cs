// Stand-in for UnityEngine.PlayerPrefs: kept for the whole run across scene loads, and saved to the
// file named by PlayerPrefs.FilePath (a setting of the host) so that the next run goes on.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;
using UnityEngine.StandIn;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string filePath;
        static bool dirty;

        static PlayerPrefs() { Engine.AfterUpdate += () => { if (dirty) Save(); }; }

        /// <summary>The prefs file; setting it loads what the file holds (null: kept in memory only).</summary>
        public static string FilePath
        {
            set
            {
                filePath = value;
                values.Clear();
                if (value == null || !File.Exists(value)) return;
                // each value is stored as "i:…", "f:…" or "s:…"
                foreach (var p in JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(value)))
                {
                    string v = p.Value.Substring(2);
                    values[p.Key] = p.Value[0] == 'i' ? int.Parse(v, CultureInfo.InvariantCulture)
                        : p.Value[0] == 'f' ? (object)float.Parse(v, CultureInfo.InvariantCulture) : v;
                }
            }
        }

        static void Set(string key, object value) { values[key] = value; dirty = true; }
        static T Get<T>(string key, T defaultValue) { object v; return values.TryGetValue(key, out v) && v is T t ? t : defaultValue; }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        public static int GetInt(string key) { return Get(key, 0); }
        public static float GetFloat(string key) { return Get(key, 0f); }
        public static string GetString(string key) { return Get(key, ""); }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteKey(string key) { if (values.Remove(key)) dirty = true; }
        public static void DeleteAll() { values.Clear(); dirty = true; }
        public static void Save()
        {
            dirty = false;
            if (filePath == null) return;
            var stored = new Dictionary<string, string>();
            foreach (var p in values)
                stored[p.Key] = (p.Value is int ? "i:" : p.Value is float ? "f:" : "s:") + System.Convert.ToString(p.Value, CultureInfo.InvariantCulture);
            File.WriteAllText(filePath, JsonSerializer.Serialize(stored, new JsonSerializerOptions { WriteIndented = true }));
        }
        /// <summary>What the store holds (for the host's prefs command; Unity has no such call).</summary>
        public static IEnumerable<KeyValuePair<string, object>> Entries() { return new SortedDictionary<string, object>(values, System.StringComparer.Ordinal); }
    }
}
