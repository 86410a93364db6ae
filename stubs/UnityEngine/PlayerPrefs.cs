// Stand-in for Unity's PlayerPrefs: ints, floats and strings kept apart by type, saved in a file.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        /// <summary>For the player: the save file, read now and written by Save; null keeps the save in memory.</summary>
        public static void Open(string path)
        {
            values.Clear();
            file = path;
            if (path == null || !File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] parts = line.Split('\t');
                if (parts.Length < 3) continue;
                string key = Unescape(parts[1]), text = Unescape(parts[2]);
                values[key] = parts[0] == "int" ? int.Parse(text, CultureInfo.InvariantCulture)
                    : parts[0] == "float" ? float.Parse(text, CultureInfo.InvariantCulture) : (object)text;
            }
        }

        /// <summary>For the player: every key with its value as text.</summary>
        public static Dictionary<string, string> Snapshot()
        {
            return values.ToDictionary(p => p.Key, p => Text(p.Value));
        }

        public static void SetInt(string key, int value) { values[key] = value; }

        public static void SetFloat(string key, float value) { values[key] = value; }

        public static void SetString(string key, string value) { values[key] = value; }

        public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }

        public static float GetFloat(string key, float defaultValue = 0f) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }

        public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }

        public static void DeleteAll() { values.Clear(); }

        public static void Save()
        {
            // With no file given to Open, Save writes nothing and values live only in memory.
            // Unity's Save always writes to its platform store.
            if (file == null) return;
            File.WriteAllLines(file, values.Select(p =>
                (p.Value is int ? "int" : p.Value is float ? "float" : "string") + "\t" + Escape(p.Key) + "\t" + Escape(Text(p.Value))));
        }

        static string Text(object v) { return v is float f ? f.ToString("R", CultureInfo.InvariantCulture) : System.Convert.ToString(v, CultureInfo.InvariantCulture); }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }

        static string Unescape(string s)
        {
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char n = s[++i];
                sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n);
            }
            return sb.ToString();
        }
    }
}
