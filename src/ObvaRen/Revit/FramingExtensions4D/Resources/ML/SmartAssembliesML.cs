using Ac.Mui;

namespace ObvaRen.Revit.FramingExtensions4D.Resources.ML
{
    public static class SmartAssembliesML
    {
        /// <summary>
        /// The text of the key in the user's language; a text that is no key comes back unchanged.
        /// </summary>
        public static string GetString(string key)
        {
            return Localization.GetString(key);
        }
    }
}
