using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using ObvaRen.Revit.FramingExtensions4D.Classes.WorkShop.VM;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.WorkShop
{
    /// <summary>
    /// The tag type chosen on a row of a workshop settings page; the choice is saved by its id.
    /// </summary>
    public class TagTemplateConfigItem
    {
        private static readonly BuiltInCategory[] TagCategories =
        {
            BuiltInCategory.OST_RebarTags, BuiltInCategory.OST_CouplerTags, BuiltInCategory.OST_StructuralFramingTags
        };

        private ElementIdAndName _selected;

        /// <summary>
        /// The saved choice: the tag type id, or -1 for none.
        /// </summary>
        public int SelectedId { get; set; } = -1;

        [XmlIgnore]
        public List<ElementIdAndName> AllTemplates { get; private set; } = new List<ElementIdAndName>();

        [XmlIgnore]
        public ElementIdAndName Selected
        {
            get => _selected;
            set
            {
                _selected = value;
                SelectedId = value?.Id.IntegerValue ?? -1;
            }
        }

        /// <summary>
        /// Offers the items and selects the saved one; a tag type the list no longer holds (deleted
        /// from the document) gives the none entry.
        /// </summary>
        public void SetAllTemplates(List<ElementIdAndName> items, Document doc)
        {
            AllTemplates = items ?? new List<ElementIdAndName>();
            _selected = AllTemplates.FirstOrDefault(x => x.Id.IntegerValue == SelectedId)
                ?? AllTemplates.FirstOrDefault(x => x.Id == ElementId.InvalidElementId);
        }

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
