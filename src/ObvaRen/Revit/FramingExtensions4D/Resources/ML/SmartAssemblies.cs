using Ac.Mui;

namespace ObvaRen.Revit.FramingExtensions4D.Resources.ML
{
    /// <summary>
    /// The smart-assembly texts, from the add-in's string table.
    /// </summary>
    public static class SmartAssemblies
    {
        /// <summary>
        /// "The view name could not be set to {0}."
        /// </summary>
        public static string warnSettingAssemblyViewNameFailed => Localization.GetString(nameof(warnSettingAssemblyViewNameFailed));
    }
}
