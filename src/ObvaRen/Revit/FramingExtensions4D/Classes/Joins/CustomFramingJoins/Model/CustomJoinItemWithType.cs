/*
 * Pairs a member's placement with its family type. By default the placement is one member at
 * SideCenter, and the type starts null.
 */
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model
{
    public class CustomJoinItemWithType
    {
        public JoinItemDefinition JoinItemDefinition { get; set; } = new JoinItemDefinition();

        public SerializedTypeByDepth TypeDefinition { get; set; }
    }
}
