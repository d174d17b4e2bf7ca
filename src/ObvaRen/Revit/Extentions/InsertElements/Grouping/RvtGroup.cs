using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using System.Collections.Generic;
using System.Linq;

namespace ObvaRen.Revit.Extentions.InsertElements.Grouping
{
    public static class RvtGroup
    {
        /// <summary>
        /// The parameter in which an inserted instance records its virtual-grid group.
        /// </summary>
        public const string GroupIdParameterName = "VirtualGridGroupId";

        /// <summary>
        /// The family instances in the space whose group parameter holds the group id; an empty
        /// list when there are none.
        /// </summary>
        public static List<FamilyInstance> GetGroupElementsVG(Space space, string groupID)
        {
            return new FilteredElementCollector(space.Document)
                .OfClass(typeof(FamilyInstance))
                .Cast<FamilyInstance>()
                .Where(instance => instance.Space?.Id == space.Id
                    && instance.LookupParameter(GroupIdParameterName)?.AsString() == groupID)
                .ToList();
        }
    }
}
