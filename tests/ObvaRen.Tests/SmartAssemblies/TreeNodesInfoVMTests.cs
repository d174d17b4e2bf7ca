/*
 * Tests TreeNodesInfoVM, which builds the node sets of the framing configuration tree for a host
 * type and a configuration type. It also reads the static GLOBAL_STATE host and tool values and
 * the GLOBAL_SETTINGS.OPEN_ALL_TREE switch. Because these statics are shared, the class joins the
 * "GLOBAL_STATE" xUnit collection, which keeps it from running in parallel with other classes in
 * that collection. It also resets the statics around each test. The tests cover captions, icon and
 * preview keys, visibility rules, node sharing through SetTo, and rule naming through SetTabNames.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB.Structure;
using ObvaRen.Revit.FramingExtensions4D;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using ObvaRen.Revit.FramingExtensions4D.Classes.Enums;
using ObvaRen.Revit.FramingExtensions4D.Classes.Mark;
using ObvaRen.Revit.FramingExtensions4D.Forms;
using ObvaRen.Revit.FramingExtensions4D.Forms.RP;
using ObvaRen.Revit.WPFStyles.ObservableCollections;
using Xunit;

namespace ObvaRen.Tests.SmartAssemblies
{
    /// <summary>
    /// The node sets of the framing configuration tree, which read the global host, tool and
    /// "open all" switch; each test starts from a wall, the wood tool and the switch off.
    /// </summary>
    [Collection("GLOBAL_STATE")]
    public class TreeNodesInfoVMTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test and calls Dispose after it, so calling
        /// Dispose here as well resets the statics before each test, even if an earlier test left
        /// them changed.
        /// </summary>
        public TreeNodesInfoVMTests() => Dispose();

        public void Dispose()
        {
            // The host type None is what gives the default "Wall Framing" caption asserted below.
            GLOBAL_STATE.FRAME_HOST_TYPE = GLOBAL_STATE.FRAME_HOST_TYPES.None;
            GLOBAL_STATE.TOOL_TYPE = GLOBAL_STATE.TOOL_TYPES.WOOD;
            GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
        }

        [Fact]
        public void Framing_node_is_captioned_for_the_host_of_the_running_command()
        {
            // A new instance is built after each change to FRAME_HOST_TYPE, because the caption is
            // checked on an object created under the current host.
            Assert.Equal("Wall Framing", new TreeNodesInfoVM().WallFraming.DisplayName);

            GLOBAL_STATE.FRAME_HOST_TYPE = GLOBAL_STATE.FRAME_HOST_TYPES.ROOF;
            Assert.Equal("Rafters and Plates", new TreeNodesInfoVM().WallFraming.DisplayName);
        }

        [Fact]
        public void Floor_tree_takes_floor_icons_and_previews_and_hides_wall_connections()
        {
            // Only the host type is passed, so Ct is expected to default to Wood.
            var floor = new TreeNodesInfoVM(FrameHostType.FloorFrame);

            Assert.Equal(FrameHostType.FloorFrame, floor.Ft);
            Assert.Equal(ConfigurationType.Wood, floor.Ct);
            Assert.Equal("FloorDoorFraming", floor.DoorFraming.PreviewResourceImage);
            Assert.EndsWith(@"\Tree\FloorFrame\Noging.png", floor.Nogging.ResourceImage);
            Assert.False(floor.LConnection.IsVisible);
            // A wall host with steel material changes the nogging preview key to "Bridging".
            Assert.Equal("Bridging", new TreeNodesInfoVM(FrameHostType.WallFrame, StructuralMaterialType.Steel).Nogging.PreviewResourceImage);
        }

        [Fact]
        public void Each_configuration_builds_its_own_node_set()
        {
            // Each static factory sets its own configuration type. GetBattenInfo gives Batting for
            // both floor and wall hosts, but the nogging caption differs by host: "Batten" for
            // floor and "Horizontal Nailer" for wall.
            var log = TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame);
            var nailer = TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, ConfigurationType.Wood);
            var flooring = TreeNodesInfoVM.GetSidingInfo(FrameHostType.FloorFrame);
            var vertical = TreeNodesInfoVM.GetVerticalSidingInfo(FrameHostType.WallFrame);
            var floorBatten = TreeNodesInfoVM.GetBattenInfo(FrameHostType.FloorFrame);
            var wallBatten = TreeNodesInfoVM.GetBattenInfo(FrameHostType.WallFrame);

            Assert.Equal(new[] { ConfigurationType.WoodLog, ConfigurationType.Wood, ConfigurationType.Siding, ConfigurationType.VerticalSiding, ConfigurationType.Batting, ConfigurationType.Batting },
                new[] { log, nailer, flooring, vertical, floorBatten, wallBatten }.Select(x => x.Ct).ToArray());
            Assert.Equal("Longitudinal Flooring", flooring.VerticalNogging.DisplayName);
            Assert.False(flooring.LConnection.IsVisible);
            Assert.Equal("VerticalSidingWallFrame", vertical.CommonSettings.PreviewResourceImage);
            Assert.Equal("Batten", floorBatten.Nogging.DisplayName);
            Assert.Equal("Horizontal Nailer", wallBatten.Nogging.DisplayName);
        }

        [Fact]
        public void Concrete_tool_hides_ridge_brace_and_nogging_unless_the_whole_tree_is_open()
        {
            // With the wood tool and the switch off, IsConcreteVisible reports true.
            Assert.True(TreeNodesInfoVM.IsConcreteVisible());

            GLOBAL_STATE.TOOL_TYPE = GLOBAL_STATE.TOOL_TYPES.CONCRETE;
            // The siding set is built after switching to the concrete tool, and its ridge and
            // brace nodes are expected to be hidden, as is the wood nailer's nogging node.
            var siding = TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame);
            Assert.False(TreeNodesInfoVM.IsConcreteVisible());
            Assert.False(siding.Ridge.IsVisible || siding.Brace.IsVisible);
            Assert.False(TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, ConfigurationType.Wood).Nogging.IsVisible);

            // Opening the whole tree overrides the concrete tool's hiding.
            GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
            Assert.True(TreeNodesInfoVM.IsConcreteVisible());
        }

        [Fact]
        public void SetTo_shares_the_nodes_and_pushes_them_onto_the_tabs_of_the_same_tag()
        {
            var floor = TreeNodesInfoVM.GetFloorInfo();
            var target = new TreeNodesInfoVM();
            var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>
            {
                new NameIRuleParameterProviderExtended { TAG = "DoorFraming" },
                new NameIRuleParameterProviderExtended { TAG = "Bridging" },
                new NameIRuleParameterProviderExtended { TAG = "VerHoleElements" },
            };

            // SetTo on a tree makes the target share the same node objects, which Assert.Same
            // checks. SetTo on a tab collection copies the caption, visibility and image onto each
            // tab whose TAG matches a node.
            floor.SetTo(target);
            floor.SetTo(tabs);

            Assert.Same(floor.Ridge, target.Ridge);
            Assert.Equal("Door Framing", tabs[0].Name);
            // On a floor tree the door-framing tab comes out hidden while OPEN_ALL_TREE is off.
            Assert.False(tabs[0].IsVisible);
            Assert.Equal(floor.Nogging.ResourceImage, tabs[1].ImageResourceName);
            Assert.Equal("Service Holes along Joists", tabs[2].Name);

            // With the switch on, a tab set visible stays visible after another SetTo.
            GLOBAL_SETTINGS.OPEN_ALL_TREE = true;
            tabs[0].IsVisible = true;
            floor.SetTo(tabs);
            Assert.True(tabs[0].IsVisible);
        }

        [Fact]
        public void Preview_keys_follow_the_configuration_the_tag_and_the_member()
        {
            var wall = new TreeNodesInfoVM();
            var batten = TreeNodesInfoVM.GetBattenInfo(FrameHostType.WallFrame);

            // Worked keys from these cases: a log tree prefixes "Log" and a king stud appends
            // "_King_Studs". A vertical stud on a wall adds no suffix. The tag "OpeningFraming"
            // maps to "WindowFraming". A floor tree prefixes "FloorWall", and a batten tree
            // prefixes "Batten".
            Assert.Equal("LogDoorFraming_King_Studs", TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame).GetPreviewImage("DoorFraming", StudType.KingStud));
            Assert.Equal("DoorFraming", wall.GetPreviewImage("DoorFraming", StudType.VerticalStud));
            Assert.Equal("WindowFraming_Bottom_Cripple_Studs", wall.GetPreviewImage("OpeningFraming", StudType.BottomCripleStud));
            Assert.Equal("FloorWallFraming_Bottom_Plate_Cut", TreeNodesInfoVM.GetFloorInfo().GetPreviewImage("Bottom_Plate_Cut", StudType.BottomStud));
            Assert.Equal("BattenBridging", batten.GetPreviewImage("Bridging", StudType.NoggingStud));
        }

        [Fact]
        public void SetTabNames_names_rules_by_member_with_numerals_and_keeps_custom_names()
        {
            var tree = TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame);
            var nogging = new NoggingInfoVM { TAG = "Nogging", Index = 3 };
            // Only the nogging, the stud type, the configuration type and the horizontal kind are
            // given; the other arguments are null.
            var block = new NoggingBlockVm(null, nogging, null, false, StudType.AdditionalNogging, ConfigurationType.WoodLog, false, null, null, TypeOfNogging.Horizontal, null, null, null, null);
            var custom = new DoubleTabOpeningRuleParameterProviderBase { TAG = "CustomHeaderSill", DisplayName = "Mine", StudsType = StudType.HeaderStud };
            var opening = new DoubleTabOpeningRuleParameterProviderBase { TAG = "WindowFraming", StudsType = StudType.KingStud };
            // The block and the custom rule sit inside the opening's rule parameter value, so
            // SetTabNames must look into nested collections to name them.
            opening.RuleParameters.Add(new RuleParameter { ValueObject = new ObservableCollectionEx<IRuleParameterExtendedProvider> { block, custom } });
            var unnamed = new DoubleTabOpeningRuleParameterProviderBase { TAG = "Sill", GroupName = "Sill Group" };
            var kept = new DoubleTabOpeningRuleParameterProviderBase { TAG = "CustomDisplayName", DisplayName = "Kept", StudsType = StudType.TopStud };
            var detail = new NoggingInfoVM { TAG = "Nogging", DisplayName = "Detail" };
            var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>
            {
                new NameIRuleParameterProviderExtended { TAG = "Nogging", RuleParamProvider = new ObservableCollectionEx<IRuleParameterExtendedProvider> { nogging, opening, unnamed, kept } },
                new NameIRuleParameterProviderExtended { TAG = "DetailsOnStud", RuleParamProvider = new ObservableCollectionEx<IRuleParameterExtendedProvider> { detail } },
            };

            // With steel material, the nogging with Index 3 becomes "Bridging IV". The block built
            // over that nogging also takes the numeral IV. The king-stud opening rule is named
            // after its member. The rule without a stud type takes its GroupName. Rules that
            // already have a DisplayName, which are custom, kept and detail, keep it.
            tree.SetTabNames(tabs, StructuralMaterialType.Steel);

            Assert.Equal("Bridging IV", nogging.DisplayName);
            Assert.Equal("King Stud", opening.DisplayName);
            Assert.Equal("Additional Nogging IV", block.DisplayName);
            Assert.Equal("Mine", custom.DisplayName);
            Assert.Equal("Sill Group", unnamed.DisplayName);
            Assert.Equal("Kept", kept.DisplayName);
            Assert.Equal("Detail", detail.DisplayName);
        }
    }
}
