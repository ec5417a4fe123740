using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace Core.Utils
{
    /// <summary>
    /// The game's save data. Each value is kept in PlayerPrefs under its bucket's key joined to the
    /// key and, for a prefix key such as "gem_caught_", the id.
    /// </summary>
    public static class SaveDataManager
    {
        private static readonly Dictionary<string, BucketBase> s_keyBucketDict = CreateKeyBucketDict();

        private static Dictionary<string, BucketBase> CreateKeyBucketDict()
        {
            Dictionary<string, BucketBase> keyBucketDict = new Dictionary<string, BucketBase>();
            new BucketGameplay().AddKeys(keyBucketDict);
            return keyBucketDict;
        }

        /// <summary>
        /// The PlayerPrefs name of a value; a key that no bucket registers stands alone.
        /// </summary>
        private static string GetPrefsKey(string key, string id)
        {
            BucketBase bucket;
            string bucketKey = s_keyBucketDict.TryGetValue(key, out bucket) ? bucket.GetBucketKey() + "." : "";
            return bucketKey + key + id;
        }

        public static bool GetBool(string key, bool defaultValue)
        {
            return GetBool(key, "", defaultValue);
        }

        public static bool GetBool(string key, string id, bool defaultValue)
        {
            return PlayerPrefs.GetInt(GetPrefsKey(key, id), defaultValue ? 1 : 0) == 1;
        }

        public static void SetBool(string key, bool value)
        {
            SetBool(key, "", value);
        }

        public static void SetBool(string key, string id, bool value)
        {
            PlayerPrefs.SetInt(GetPrefsKey(key, id), value ? 1 : 0);
        }

        public static int GetInt(string key)
        {
            return GetInt(key, "");
        }

        public static int GetInt(string key, string id)
        {
            return PlayerPrefs.GetInt(GetPrefsKey(key, id), 0);
        }

        public static void SetInt(string key, int value)
        {
            SetInt(key, "", value);
        }

        public static void SetInt(string key, string id, int value)
        {
            PlayerPrefs.SetInt(GetPrefsKey(key, id), value);
        }

        public static void SetLong(string key, long value)
        {
            SetLong(key, "", value);
        }

        public static void SetLong(string key, string id, long value)
        {
            PlayerPrefs.SetString(GetPrefsKey(key, id), value.ToString(CultureInfo.InvariantCulture));
        }
    }
}
