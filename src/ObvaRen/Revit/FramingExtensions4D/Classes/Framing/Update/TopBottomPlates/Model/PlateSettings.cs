/*
 * Holds a connection block with extra plate settings and derives common type info from the block's
 * first definition item.
 */
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using ObvaRen.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.ModelBase;
using ObvaRen.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;
using System.Linq;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Model
{
    public class PlateSettings
    {
        public CustomConnectionBase Block { get; set; }

        public PlateAdditionalSettings Settings { get; set; } = new PlateAdditionalSettings();
        public CommonTypeInfoBase GetFirstCommonTypeInfoBase()
        {
            // Yields null if Block, Definition, Items or TypeDefinition is null or Items is empty.
            return Block?.Definition?.Items?.FirstOrDefault()?.TypeDefinition?.ToCommonTypeInfoBase();
        }
    }
}
