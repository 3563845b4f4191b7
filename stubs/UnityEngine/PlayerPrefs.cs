// Stand-in for the Unity engine: PlayerPrefs, kept in a plain JSON file in the working folder,
// read on first use and written by Save (and on quit).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.json";
        static Dictionary<string, object> values;

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                if (!File.Exists(FileName)) return values;
                foreach (var entry in JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(FileName)))
                {
                    string text = entry.Value[1];
                    values[entry.Key] = entry.Value[0] switch
                    {
                        "int" => int.Parse(text, CultureInfo.InvariantCulture),
                        "float" => float.Parse(text, CultureInfo.InvariantCulture),
                        _ => text,
                    };
                }
                return values;
            }
        }

        static T Get<T>(string key, T defaultValue) => Values.TryGetValue(key, out object value) && value is T found ? found : defaultValue;

        public static int GetInt(string key) => Get(key, 0);
        public static int GetInt(string key, int defaultValue) => Get(key, defaultValue);
        public static float GetFloat(string key) => Get(key, 0f);
        public static float GetFloat(string key, float defaultValue) => Get(key, defaultValue);
        public static string GetString(string key) => Get(key, "");
        public static string GetString(string key, string defaultValue) => Get(key, defaultValue);
        public static void SetInt(string key, int value) => Values[key] = value;
        public static void SetFloat(string key, float value) => Values[key] = value;
        public static void SetString(string key, string value) => Values[key] = value;
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void DeleteAll() => Values.Clear();

        public static void Save()
        {
            var saved = new Dictionary<string, string[]>();
            foreach (var entry in Values)
            {
                string type = entry.Value is int ? "int" : entry.Value is float ? "float" : "string";
                saved[entry.Key] = new[] { type, System.Convert.ToString(entry.Value, CultureInfo.InvariantCulture) };
            }
            // Unlike Unity, which keeps prefs in each platform's own storage, the stub writes one
            // JSON file, mapping each key to a type name and invariant-culture text so that ints
            // and floats come back as their own types.
            File.WriteAllText(FileName, JsonSerializer.Serialize(saved));
        }
    }
}
