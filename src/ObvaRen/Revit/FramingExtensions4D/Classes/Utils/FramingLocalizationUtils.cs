namespace ObvaRen.Revit.FramingExtensions4D.Classes.Utils
{
    public static class FramingLocalizationUtils
    {
        public static string GetString(string key)
        {
            return Ac.Mui.Localization.GetString(key);
        }

        /// <summary>
        /// The text of the key, or the fallback when the string table has none.
        /// </summary>
        public static string GetString(string key, string fallback)
        {
            return Ac.Mui.Localization.GetString(key, fallback);
        }
    }
}
