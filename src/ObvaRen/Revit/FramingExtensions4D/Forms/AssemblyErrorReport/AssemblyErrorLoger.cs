using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace ObvaRen.Revit.FramingExtensions4D.Forms.AssemblyErrorReport
{
    /// <summary>
    /// The rows of the error report shown to the user after making assemblies.
    /// </summary>
    public static class AssemblyErrorLoger
    {
        public static List<(ReportItemType Type, ElementId ElementId, string Message)> Items { get; } = new List<(ReportItemType, ElementId, string)>();

        public static void Log(ReportItemType type, Element element, string message)
        {
            Items.Add((type, element?.Id, message));
        }
    }
}
