// Stand-in for the Unity engine: the application, saved preferences and Resources. Unity cannot
// run here, so this plain version lets the game's scripts run; only the members the project calls
// are here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXPlayer,
        IPhonePlayer,
        Android
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        /// <summary>
        /// The game targets Android.
        /// </summary>
        public static RuntimePlatform platform
        {
            get { return RuntimePlatform.Android; }
        }

        /// <summary>
        /// Set by the host, so a test or the example can go offline.
        /// </summary>
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        /// <summary>
        /// Writes the URL to the console; nothing is fetched.
        /// </summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL: " + url);
        }
    }

    /// <summary>
    /// Kept in a file beside the running program, so values stay from one run to the next.
    /// </summary>
    public static class PlayerPrefs
    {
        private static readonly string s_path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json");

        private static readonly Dictionary<string, string> s_values = File.Exists(s_path)
            ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(s_path))
            : new Dictionary<string, string>();

        public static float GetFloat(string key, float defaultValue)
        {
            return s_values.TryGetValue(key, out string value) ? float.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            SetString(key, value.ToString("R", CultureInfo.InvariantCulture));
        }

        public static int GetInt(string key, int defaultValue)
        {
            return s_values.TryGetValue(key, out string value) ? int.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static string GetString(string key, string defaultValue)
        {
            return s_values.TryGetValue(key, out string value) ? value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            s_values[key] = value;
            Save();
        }

        public static bool HasKey(string key)
        {
            return s_values.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            s_values.Clear();
            Save();
        }

        private static void Save()
        {
            File.WriteAllText(s_path, JsonSerializer.Serialize(s_values));
        }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; }
    }

    public static class Resources
    {
        private static readonly Dictionary<string, Object> s_assets = new Dictionary<string, Object>();

        /// <summary>
        /// Puts an asset (a prefab or a blank placeholder) at a path, where Unity would have it
        /// from the project; prefabs and scenes are not written here, so the host builds them.
        /// </summary>
        public static void Add(string path, Object asset)
        {
            s_assets[path] = asset;
        }

        /// <summary>
        /// An asset the host put at the path, else a TextAsset read from Resources/path.* beside
        /// the program, else null.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            if (s_assets.TryGetValue(path, out Object asset)) return asset as T;
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            if (typeof(T) != typeof(TextAsset) || !Directory.Exists(folder)) return null;
            foreach (string file in Directory.GetFiles(folder, Path.GetFileName(path) + ".*"))
            {
                return new TextAsset(File.ReadAllText(file)) as T;
            }
            return null;
        }
    }
}
