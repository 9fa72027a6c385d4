// Stand-in for the Unity engine: player preferences kept in a text file.
// File: PlayerPrefs.FilePath if set, else env UNITY_PLAYERPREFS_FILE, else playerprefs.txt in Application.persistentDataPath.
// One entry a line: type (i, s), key and value separated by tabs; tab, newline and backslash escaped.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Entries live in a dictionary that is read from FilePath on first use and read again when
    /// FilePath changes, all under one lock. Each SetInt, SetString, or DeleteKey that removes a
    /// key rewrites the whole file at once, unlike Unity, which writes on Save or quit.
    /// </summary>
    public static class PlayerPrefs
    {
        static string s_filePath;
        static string s_loadedPath;
        static Dictionary<string, object> s_values;
        static readonly object s_lock = new object();

        public static string FilePath
        {
            get
            {
                if (!string.IsNullOrEmpty(s_filePath)) return s_filePath;
                string env = Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS_FILE");
                if (!string.IsNullOrEmpty(env)) return env;
                return Path.Combine(Application.persistentDataPath, "playerprefs.txt");
            }
            set { s_filePath = value; }
        }

        public static bool HasKey(string key) { lock (s_lock) return Values.ContainsKey(key); }

        public static int GetInt(string key) { return GetInt(key, 0); }

        public static int GetInt(string key, int defaultValue)
        {
            object v;
            lock (s_lock) return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
        }

        public static string GetString(string key) { return GetString(key, ""); }

        public static string GetString(string key, string defaultValue)
        {
            object v;
            lock (s_lock) return Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
        }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }

        public static void DeleteKey(string key)
        {
            lock (s_lock)
            {
                if (Values.Remove(key)) Write();
            }
        }

        // Forgets the loaded entries so the next use reads the file again (engine reset).
        internal static void ResetState()
        {
            lock (s_lock)
            {
                s_values = null;
                s_loadedPath = null;
            }
        }

        static void Set(string key, object value)
        {
            lock (s_lock)
            {
                Values[key] = value;
                // Write saves to the path recorded when Values was read just above, so a changed
                // FilePath takes effect here.
                Write();
            }
        }

        // Loaded on first use, and again whenever the file setting points elsewhere.
        static Dictionary<string, object> Values
        {
            get
            {
                string path = FilePath;
                if (s_values == null || s_loadedPath != path)
                {
                    s_values = Read(path);
                    s_loadedPath = path;
                }
                return s_values;
            }
        }

        static Dictionary<string, object> Read(string path)
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            if (!File.Exists(path)) return values;
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                string[] parts = line.Split('\t');
                // Lines are skipped silently if they lack exactly three tab-separated parts, have
                // an unknown type, or hold an int that does not parse.
                if (parts.Length != 3) continue;
                string key = Unescape(parts[1]);
                string text = Unescape(parts[2]);
                switch (parts[0])
                {
                    case "i":
                        int i;
                        if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) values[key] = i;
                        break;
                    case "s":
                        values[key] = text;
                        break;
                }
            }
            return values;
        }

        static void Write()
        {
            string path = s_loadedPath;
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, object> kv in s_values)
            {
                string type, text;
                if (kv.Value is int) { type = "i"; text = ((int)kv.Value).ToString(CultureInfo.InvariantCulture); }
                else { type = "s"; text = (string)kv.Value; }
                sb.Append(type).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(text)).Append('\n');
            }
            string dir = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            File.WriteAllText(path, sb.ToString(), new UTF8Encoding(false));
        }

        static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        static string Unescape(string s)
        {
            if (s.IndexOf('\\') < 0) return s;
            StringBuilder sb = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
    }
}
