using Autodesk.Revit.DB.Structure;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Mark
{
    /// <summary>
    /// The names of the framing members.
    /// </summary>
    public static class StudTypeUtilities
    {
        /// <summary>
        /// The name of the stud type in the user's language, from the string table key
        /// "enumStudType" + the type, looked up first with the tab tag, then the configuration,
        /// then the material appended after an underscore ("enumStudTypeNoggingStud_Steel"), then
        /// alone. Empty when the table names none of them.
        /// </summary>
        public static string GetEnumName(StudType st, ConfigurationType ct, StructuralMaterialType mt, string tabTag)
        {
            string key = "enumStudType" + st;
            foreach (string variant in new[] { "_" + tabTag, "_" + ct, "_" + mt, "" })
            {
                string name = Ac.Mui.Localization.GetString(key + variant, "");
                if (!string.IsNullOrWhiteSpace(name))
                {
                    return name;
                }
            }

            return "";
        }
    }
}
