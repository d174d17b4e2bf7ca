/*
 * Converts an older vertical-stud settings object into a new custom connection that holds one join
 * item. It starts from the standard T-join item, then overrides its position, count, rotation and
 * depth source with values from the old settings. It also attaches a depth-based type built from
 * those same settings.
 */
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using ObvaRen.Revit.FramingExtensions4D.Classes.Framing.CustomJoins.Migrate.FrameJoins;
using ObvaRen.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;
using ObvaRen.Revit.FramingExtensions4D.Classes.Utils;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Framing.Studs.Block
{
    public static class FormOldSettingsMigrator
    {
        public static CustomConnectionBase Migrate(VerticalStudsFrameInfo oldSettings)
        {
            CustomConnectionBase connection = new CustomConnectionBase();
            connection.Definition.ConfigurationName = FramingLocalizationUtils.GetString("globalCaptionStud", "");


            CustomJoinItemWithType join = MigrateTJoinsToCustom.CreateStandard();
            join.JoinItemDefinition.Position = JoinItemPossition.Center;//here not SideCenter but center
            join.JoinItemDefinition.Count = 1;
            join.JoinItemDefinition.Rotate180 = oldSettings.Rotate180;
            // The old core-data flag becomes the item's depth-by-layer switch.
            join.JoinItemDefinition.DepthByLayer = oldSettings.UseCoreData;
            // The type definition is built from the whole old settings object, not only the copied
            // fields.
            join.TypeDefinition = new SerializedTypeByDepth(oldSettings);
            // With one join item and a count of 1, the migrated connection places a single centred
            // stud.
            connection.Definition.Items.Add(join);

            return connection;
        }
    }
}
