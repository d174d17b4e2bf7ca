using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using ObvaRen.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Framing.CustomJoins.Migrate.FrameJoins
{
    public static class MigrateTJoinsToCustom
    {
        /// <summary>
        /// A member as a migrated T join places it: one, at the side centre, with no family type yet.
        /// </summary>
        public static CustomJoinItemWithType CreateStandard()
        {
            return new CustomJoinItemWithType { TypeDefinition = new SerializedTypeByDepth() };
        }
    }
}
