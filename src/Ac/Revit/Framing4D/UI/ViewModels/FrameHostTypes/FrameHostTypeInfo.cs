using Autodesk.Revit.DB;

namespace Ac.Revit.Framing4D.UI.ViewModels.FrameHostTypes
{
    /// <summary>
    /// The family, type and total thickness of a host type, as the dialog shows them.
    /// </summary>
    public class FrameHostTypeInfo
    {
        public FrameHostTypeInfo(HostObjAttributes hostType)
        {
            FamilyName = hostType.FamilyName;
            TypeName = hostType.Name;
            TotalThickness = hostType.GetCompoundStructure()?.GetWidth() ?? 0;
        }

        public string FamilyName { get; }

        public string TypeName { get; }

        /// <summary>
        /// The sum of the layers' thicknesses, in the API's units (feet).
        /// </summary>
        public double TotalThickness { get; }
    }
}
