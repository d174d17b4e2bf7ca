using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using ObvaRen.Revit.FramingExtensions4D.Classes.WorkShop.VM;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.WorkShop
{
    /// <summary>
    /// The category (or tag type) chosen on a row of a workshop settings page; the choice is saved
    /// by its id.
    /// </summary>
    public class CategoryConfigItem
    {
        private ElementIdAndName _selected;

        /// <summary>
        /// The saved choice: the element id, or -1 for none.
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
        /// Offers the items and selects the saved one; a choice the list no longer holds gives the
        /// none entry.
        /// </summary>
        public void SetAllTemplates(List<ElementIdAndName> items, Document doc)
        {
            AllTemplates = items ?? new List<ElementIdAndName>();
            _selected = AllTemplates.FirstOrDefault(x => x.Id.IntegerValue == SelectedId)
                ?? AllTemplates.FirstOrDefault(x => x.Id == ElementId.InvalidElementId);
        }
    }
}
