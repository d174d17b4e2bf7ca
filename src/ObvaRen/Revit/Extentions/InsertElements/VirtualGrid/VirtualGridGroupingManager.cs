/*
 * Fulfils the grouping-manager role for virtual grids by passing each element lookup straight to a
 * static helper.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using System.Collections.Generic;

namespace ObvaRen.Revit.Extentions.InsertElements.VirtualGrid
{
    public class VirtualGridGroupingManager : Grouping.IGroupingManager
    {
        public List<FamilyInstance> GetGroupElementsVG(Space space, string groupID)
        {
            // Arguments and result pass through unchanged, with no checks here.
            return Grouping.RvtGroup.GetGroupElementsVG(space, groupID);
        }
    }
}
