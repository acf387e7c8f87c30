using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using Microsoft.Xna.Framework;

namespace DrawAStickman.Core
{
    /// <summary>
    /// Strings from the app's Android string resources
    /// </summary>
    public class AndroidLanguageService : ILanguageService
    {
        readonly Dictionary<string, int> _ids = new Dictionary<string, int>();

        public AndroidLanguageService()
        {
            SetCulture(CultureInfo.CurrentUICulture);
        }

        public bool NeedRemoveSpaces { get; set; }

        public Culture Culture { get; private set; }

        public void SetCulture(CultureInfo culture)
        {
            // Only "zh" selects Chinese. Every other language falls back to English.
            Culture = culture.TwoLetterISOLanguageName == "zh" ? Culture.Chinese : Culture.English;
        }

        /// <summary>
        /// Learns the string ids from the app's Resource.String class
        /// </summary>
        public void Reflect(Type type)
        {
            // Only public static int fields are kept. A later Reflect call overwrites ids that
            // have the same name.
            foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (field.FieldType == typeof(int))
                    _ids[field.Name] = (int)field.GetValue(null);
            }
        }

        /// <summary>
        /// The string resource named key (its '.' and '-' are '_' in the Resource class, as aapt names them), or the key itself when there is none
        /// </summary>
        public string GetString(string key)
        {
            int id;
            // Until Reflect has run, every key comes back unchanged. "menu.play-now" is looked up
            // as "menu_play_now", and a null key throws.
            return _ids.TryGetValue(key.Replace('.', '_').Replace('-', '_'), out id) ? Game.Activity.Resources.GetString(id) : key;
        }
    }
}
