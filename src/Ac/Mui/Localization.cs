using System.Globalization;
using System.Resources;

namespace Ac.Mui
{
    /// <summary>
    /// The add-in's texts by key, whatever the case of the key, in the language set in Language.
    /// </summary>
    public static class Localization
    {
        private static readonly ResourceManager Strings = new ResourceManager("Ac.Mui.Strings", typeof(Localization).Assembly) { IgnoreCase = true };

        /// <summary>
        /// Language code, such as "en" or "fr".
        /// </summary>
        public static string Language { get; set; } = "en";

        public static string GetString(string key)
        {
            return GetString(key, key);
        }

        /// <summary>
        /// The text of the key in Language, else in English, else the default value (or the key,
        /// when there is no default).
        /// </summary>
        public static string GetString(string key, string defaultValue)
        {
            string text = null;
            try
            {
                text = Strings.GetString(key, CultureInfo.GetCultureInfo(Language ?? "en"));
            }
            catch (CultureNotFoundException)
            {
                text = Strings.GetString(key, CultureInfo.InvariantCulture);
            }

            return text ?? defaultValue ?? key;
        }
    }
}
