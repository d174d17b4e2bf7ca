using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace ObvaRen.Revit.FramingExtensions4D
{
    /// <summary>
    /// Fixed values the framing tools share.
    /// </summary>
    public static class GLOBAL_PARAMETERS
    {
        /// <summary>
        /// The categories (as integer ids) of the members the framing tools make.
        /// </summary>
        public static readonly List<int> allowedCategoriesInt = new List<int>
        {
            (int)BuiltInCategory.OST_StructuralFraming,
            (int)BuiltInCategory.OST_StructuralColumns,
            (int)BuiltInCategory.OST_GenericModel,
        };

        /// <summary>
        /// The start of every configuration file's name.
        /// </summary>
        public const string CONF_PREFIX = "CONF_";
    }
}
