using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ObvaRen.Revit.FramingExtensions4D.Classes.WorkShop.VM;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.WorkShop
{
    /// <summary>
    /// The tag type chosen on a row of a workshop settings page; the choice is saved by its id,
    /// and a tag type deleted from the document gives the none entry.
    /// </summary>
    public class TagTemplateConfigItem : CategoryConfigItem
    {
        private static readonly BuiltInCategory[] TagCategories =
        {
            BuiltInCategory.OST_RebarTags, BuiltInCategory.OST_CouplerTags, BuiltInCategory.OST_StructuralFramingTags
        };

        /// <summary>
        /// The "-- None --" entry, then the rebar, coupler and structural framing tag types of the
        /// document as "Family: Type", sorted by that name.
        /// </summary>
        public static List<ElementIdAndName> GetAllTagTemplatesInDocument(Document doc)
        {
            var templates = new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>()
                .Where(x => x.Category != null && TagCategories.Contains((BuiltInCategory)x.Category.Id.IntegerValue))
                .Select(x => new ElementIdAndName(x.Id, x.FamilyName + ": " + x.Name))
                .OrderBy(x => x.Name)
                .ToList();
            templates.Insert(0, new ElementIdAndName(ElementId.InvalidElementId, Ac.Mui.Localization.GetString("globalListItemNone", "-- None --")));
            return templates;
        }
    }
}
