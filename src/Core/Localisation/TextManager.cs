using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

namespace Core.Localisation
{
    /// <summary>
    /// The game's texts, read from the English table in Resources/Localisation.
    /// </summary>
    public static class TextManager
    {
        private static Dictionary<string, string> s_texts;

        /// <summary>
        /// The text of the key, or the key itself when the table has none.
        /// </summary>
        public static string Get(string key)
        {
            if (s_texts == null)
            {
                s_texts = JsonSerializer.Deserialize<Dictionary<string, string>>(Resources.Load<TextAsset>("Localisation/English").text);
            }
            string text;
            return s_texts.TryGetValue(key, out text) ? text : key;
        }
    }
}
