// Stand-in for the Unity engine's PlayerPrefs: the keys are kept in a text file, one "key<TAB>value" a line,
// so that a second launch resumes. The file is PlayerPrefs.txt beside the program, or the one that the
// environment variable PLAYERPREFS_FILE names.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string File
        {
            get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt"); }
        }

        static Dictionary<string, string> Read()
        {
            Dictionary<string, string> keys = new Dictionary<string, string>();
            if (System.IO.File.Exists(File))
                foreach (string line in System.IO.File.ReadAllLines(File))
                {
                    string[] pair = line.Split('\t', 2);
                    keys[pair[0]] = pair[1];
                }
            return keys;
        }

        static string Get(string key)
        {
            string value;
            return Read().TryGetValue(key, out value) ? value : null;
        }

        static void Set(string key, string value)
        {
            Dictionary<string, string> keys = Read();
            keys[key] = value;
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in keys)
                lines.Add(pair.Key + "\t" + pair.Value);
            System.IO.File.WriteAllLines(File, lines);
        }

        public static string GetString(string key, string defaultValue) { return Get(key) ?? defaultValue; }
        public static int GetInt(string key, int defaultValue) { string v = Get(key); return v == null ? defaultValue : int.Parse(v); }
        public static float GetFloat(string key, float defaultValue) { string v = Get(key); return v == null ? defaultValue : float.Parse(v); }
        public static void SetString(string key, string value) { Set(key, value); }
        public static void SetInt(string key, int value) { Set(key, value.ToString()); }
        public static void SetFloat(string key, float value) { Set(key, value.ToString()); }
    }
}
