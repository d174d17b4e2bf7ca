using System;
using System.Collections.Generic;
using System.Linq;

namespace ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority
{
    /// <summary>
    /// The order in which an assembly view dimensions the kinds of items, and how it places its
    /// notes.
    /// </summary>
    public class DimensionPrioritySettings
    {
        /// <summary>
        /// Every kind of item, first the one dimensioned first; none selected at the start.
        /// </summary>
        public List<DimensionPriorityItem> Priority { get; set; } = Enum.GetValues(typeof(DimensionableItemType)).Cast<DimensionableItemType>()
            .Where(x => x != DimensionableItemType.Unknown)
            .Select(x => new DimensionPriorityItem { Item = x })
            .ToList();

        public NotePositioningSettings NotePositioningSettings { get; set; } = new NotePositioningSettings();
    }
}
