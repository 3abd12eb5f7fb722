using System.Collections.Generic;
using Bellanor.BloodInk.Localization;
using UnityEngine;

namespace ChBgLib.Text
{
    /// <summary>
    /// Looks texts up by key in the localization table chosen with Init (English until then).
    /// </summary>
    public static class LocaHelper
    {
        private static Dictionary<string, string> m_texts;

        /// <summary>
        /// Chooses the table by its name: English, French, ChineseSimplified or ChineseTraditional.
        /// </summary>
        public static LocaConfig Init(string language)
        {
            switch (language)
            {
                case "English":
                    m_texts = English.Texts;
                    break;
                case "French":
                    m_texts = French.Texts;
                    break;
                case "ChineseSimplified":
                    m_texts = ChineseSimplified.Texts;
                    break;
                case "ChineseTraditional":
                    m_texts = ChineseTraditional.Texts;
                    break;
                default:
                    Debug.LogError("No text table " + language);
                    break;
            }
            return new LocaConfig();
        }

        /// <summary>
        /// The text of the key, or the key itself when the table lacks it.
        /// </summary>
        public static string Tr(string key)
        {
            return Tr(key, key);
        }

        public static string Tr(string key, string defaultValue)
        {
            Dictionary<string, string> texts = m_texts ?? English.Texts;
            string text;
            if (key != null && texts.TryGetValue(key, out text))
            {
                return text;
            }
            return defaultValue;
        }
    }
}
