/*
 * Tests the configuration tree window view model built over the part and the sheathing settings
 * view models. The checks cover the order and tags of the ten nodes, which settings object each
 * tab binds to, and node and tab visibility under the host type and the open-all switch. They also
 * cover icon and preview paths chosen by host type and tool, refresh of tabs when a setting
 * changes, and hover previews. Every tree is built fresh through Nodes, so it reflects the static
 * GLOBAL_STATE and GLOBAL_SETTINGS values at the moment of the call. Those statics are reset
 * before and after each test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ObvaRen.CommonControls.UI.TreeConfiguration.Classes;
using ObvaRen.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using ObvaRen.Revit.FramingExtensions4D;
using ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM;
using ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using ObvaRen.Revit.WPFStyles.ObservableCollections;
using Xunit;

namespace ObvaRen.Tests.PartConfiguration
{
    /// <summary>
    /// The part and sheathing configuration trees, which read the global host type, tool and
    /// "open all" switch; each test starts from a wall host, the wood tool and the switch off.
    /// Tests of other classes that set GLOBAL_STATE join the same collection, so none runs at the
    /// same time as these.
    /// </summary>
    [Collection("GLOBAL_STATE")]
    public class ConfigurationTreeTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test and disposes it afterwards. Calling Dispose
        /// here resets the statics before the test as well as after it.
        /// </summary>
        public ConfigurationTreeTests() => Dispose();

        public void Dispose()
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = GLOBAL_STATE.FRAME_HOST_TYPES.None;
            GLOBAL_STATE.TOOL_TYPE = GLOBAL_STATE.TOOL_TYPES.WOOD;
            GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
        }

        /// <summary>
        /// The constraints repeat those of the window view model. Each call builds a new window, so
        /// node visibility and image paths follow the current global state.
        /// </summary>
        private static List<TreeViewNodeProvider> Nodes<T>(T sas) where T : class, Repository.Configuration.IXmlConfiguration, Repository.Configuration.IXmlConfigurationWithPersistance<T>, new()
        {
            return new PartOrSheathingConfigurationTreeWindowVM<T>(sas).TreeNodes.ToList();
        }

        /// <summary>
        /// Reads each tab's bound Data in tab order, so the assertions check both the binding and
        /// the order.
        /// </summary>
        private static object[] TabData(TreeViewNodeProvider node) => node.TabsProvider.Cast<TreeViewTabProviderBase>().Select(t => t.Data).ToArray();

        [Fact]
        public void Part_tree_binds_each_node_and_tab_to_its_settings_group()
        {
            var sas = new PartConfigurationVM();

            var nodes = Nodes(sas);

            // The tag "LOutterCornerInner" appears at both index 5 and index 6. The tab data
            // checked below separates them as the L connection and the V connection.
            Assert.Equal(new[] { "SheatingDimensions", "SheathingLayout", "DivisionProfile", "SheathingMark", "Opening", "LOutterCornerInner", "LOutterCornerInner", "FConnection", "TConnection", "SheathingCncNailing" }, nodes.Select(n => n.TAG));
            // The layout node carries two tabs: sheathing layout and split settings.
            Assert.Equal(new object[] { sas.SheatingLayoutSettings, sas.SplitSettings }, TabData(nodes[1]));
            // The split settings view model comes with its SplitS already filled in.
            Assert.NotNull(sas.SplitSettings.SplitS);
            Assert.Equal(new object[] { sas.LConnectionSettings.InnerCorner, sas.LConnectionSettings.OuterCorner }, TabData(nodes[5]));
            Assert.Equal(new object[] { sas.VConnectionSettings.InnerCorner, sas.VConnectionSettings.OuterCorner }, TabData(nodes[6]));
            Assert.Equal(new object[] { sas.CncNailingSettings }, TabData(nodes[9]));
            Assert.Same(sas.TConnectionSettings, nodes[8].Data);
            Assert.Equal("Horizontal", sas.SheatingDimensionSettings.Horizontal.DisplayName);
            // With a wall host and the wood tool, part tree icons come from
            // NonSheathingParts\Images.
            Assert.EndsWith(@"\NonSheathingParts\Images\Tree\LConnectionTree.png", nodes[5].ImageResourceName);
            // With a wall host, only the CNC nailing node at index 9 is hidden out of the ten.
            Assert.Equal(9, nodes.Count(n => n.IsVisible));
            Assert.False(nodes[9].IsVisible);
        }

        [Fact]
        public void Sheathing_tree_gives_each_group_inner_and_outer_tabs_with_captioned_layers()
        {
            var sas = new SheathingConfigurationVM();

            var nodes = Nodes(sas);

            Assert.Equal(10, nodes.Count);
            // Sheathing groups split into inner and outer tabs, bound to the InnerSheathing and
            // OuterSheathing objects.
            Assert.Equal(new object[] { sas.SheatingLayoutSettings.InnerSheathing, sas.SheatingLayoutSettings.OuterSheathing }, TabData(nodes[1]));
            Assert.Equal(new object[] { sas.SheatingMarkSettings.InnerSheathing, sas.SheatingMarkSettings.OuterSheathing }, TabData(nodes[3]));
            var v = sas.VConnectionSettings;
            // The V connection node has four tabs in the order outer corner inner, inner corner
            // inner, outer corner outer, inner corner outer.
            Assert.Equal(new object[] { v.OuterCornerInnerSheatingSettings, v.InnerCornerInnerSheatingSettings, v.OuterCornerOuterSheatingSettings, v.InnerCornerOuterSheatingSettings }, TabData(nodes[6]));
            Assert.Equal(new object[] { sas.TConnectionSettings.Settings }, TabData(nodes[8]));
            // Layer captions combine the connection kind letter and the layer number, such as V1,
            // L2 and T1.
            Assert.Equal("V1", v.InnerCornerOuterSheatingSettings.LConnectionFirstLayerSettings.DisplayImage);
            Assert.Equal("L2", sas.LConnectionSettings.OuterCornerInnerSheatingSettings.LConnectionSecondLayerSettings.DisplayImage);
            Assert.Equal("T1", sas.TConnectionSettings.Settings.LConnectionFirstLayerSettings.DisplayImage);
            Assert.Equal("Inner Sheathing", sas.AdditionalOpeningOffsets.InnerSheathing.DisplayName);
            // Sheathing tree icons come from Resources\Images instead of NonSheathingParts.
            Assert.EndsWith(@"\Resources\Images\Tree\SheathingLayoutTree.png", nodes[1].ImageResourceName);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Wood_host_hides_the_wall_connections_unless_the_whole_tree_is_open(bool openAll)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = GLOBAL_STATE.FRAME_HOST_TYPES.WOOD;
            GLOBAL_SETTINGS.OPEN_ALL_TREE = openAll;

            var nodes = Nodes(new PartConfigurationVM());
            var sheathingFreeEnd = Nodes(new SheathingConfigurationVM())[7];

            // With a wood host, the L, V and T connection nodes and the CNC nailing node are
            // visible only when the whole tree is open.
            Assert.Equal(new[] { openAll, openAll, openAll, openAll }, new[] { nodes[5], nodes[6], nodes[8], nodes[9] }.Select(n => n.IsVisible));
            Assert.True(nodes[7].IsVisible);
            // The FConnection node itself stays visible. Only its first tab follows the open-all
            // switch.
            Assert.Equal(new[] { openAll, true, true }, nodes[7].TabsProvider.Cast<TreeViewTabProviderBase>().Select(t => t.IsVisible));
            // In the sheathing tree, the first two tabs of the FConnection node follow the switch.
            Assert.Equal(new[] { openAll, openAll, true, true }, sheathingFreeEnd.TabsProvider.Cast<TreeViewTabProviderBase>().Select(t => t.IsVisible));
        }

        [Fact]
        public void Tree_icons_follow_host_type_and_steel_tool()
        {
            // State carries over between steps here. Steel tool with a wall host gives
            // NonSheathingParts\ImagesM.
            GLOBAL_STATE.TOOL_TYPE = GLOBAL_STATE.TOOL_TYPES.STEEL;
            Assert.EndsWith(@"\NonSheathingParts\ImagesM\Tree\OpeningTree.png", Nodes(new PartConfigurationVM())[4].ImageResourceName);

            GLOBAL_STATE.FRAME_HOST_TYPE = GLOBAL_STATE.FRAME_HOST_TYPES.WOOD;
            // Wood host with the steel tool gives Resources\ImagesFloorMetal, without the
            // NonSheathingParts part.
            Assert.EndsWith(@"\Resources\ImagesFloorMetal\Tree\OpeningTree.png", Nodes(new SheathingConfigurationVM())[4].ImageResourceName);

            GLOBAL_STATE.TOOL_TYPE = GLOBAL_STATE.TOOL_TYPES.WOOD;
            // Wood host with the wood tool gives NonSheathingParts\ImagesFloorWood.
            Assert.EndsWith(@"\NonSheathingParts\ImagesFloorWood\Tree\OpeningTree.png", Nodes(new PartConfigurationVM())[4].ImageResourceName);
        }

        [Fact]
        public void Changing_a_setting_refreshes_the_tabs_that_take_that_kind_of_settings()
        {
            var sas = new PartConfigurationVM();
            // The window is built first and the extra node is appended afterwards. So the refresh
            // finds tabs at the moment of the change, not only those present at construction.
            var window = new PartOrSheathingConfigurationTreeWindowVM<PartConfigurationVM>(sas);
            var partTab = new PartTab();
            var sheathingTab = new SheathingTab();
            window.TreeNodes.Add(new TreeViewNodeProvider("test", new ObservableCollectionEx<ITreeViewTabProvider> { sheathingTab, partTab }, "test"));

            // Replacing a settings object is enough to trigger the refresh.
            sas.CncNailingSettings = new CncNailingSettings();

            // Only the tab whose RefreshTabImages takes a PartConfigurationVM is called, once,
            // with the very same view model.
            Assert.Equal(new[] { sas }, partTab.Refreshed);
            Assert.Empty(sheathingTab.Refreshed);
        }

        [Fact]
        public void Tab_previews_follow_host_type_and_steel_tool()
        {
            const string root = @"pack://application:,,,/ObvaRen.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\";
            // A fresh tab is built on each call, so its images are worked out under the global
            // state set just before.
            MouseMoveChangeImageTabBase Tab() => new GenericMouseMoveChangeImageTabProviderBase("t", "t", root + @"NonSheathingParts\Images\Tabs\T\", "TConnectionTree_Tab1");

            // The inner image is the folder plus the name plus "_2D.png", and the outer image uses
            // "_3D.png".
            Assert.Equal(root + @"NonSheathingParts\Images\Tabs\T\TConnectionTree_Tab1_2D.png", Tab().TabInnerImage);
            GLOBAL_STATE.TOOL_TYPE = GLOBAL_STATE.TOOL_TYPES.STEEL;
            Assert.Equal(root + @"NonSheathingParts\ImagesM\Tabs\T\TConnectionTree_Tab1_3D.png", Tab().TabOutterImage);
            GLOBAL_STATE.FRAME_HOST_TYPE = GLOBAL_STATE.FRAME_HOST_TYPES.WOOD;
            // The connection tab's built-in path resolves to the same T connection image, under
            // ImagesFloorMetal for a wood host with the steel tool.
            Assert.Equal(root + @"ImagesFloorMetal\Tabs\T\TConnectionTree_Tab1_2D.png", new ConnectionTabProvider().TabInnerImage);
            GLOBAL_STATE.TOOL_TYPE = GLOBAL_STATE.TOOL_TYPES.WOOD;
            Assert.Equal(root + @"NonSheathingParts\ImagesFloorWood\Tabs\T\TConnectionTree_Tab1_2D.png", Tab().TabInnerImage);
        }

        [Fact]
        public void Hovering_a_group_shows_its_previews_and_leaving_restores_them()
        {
            var sas = new SheathingConfigurationVM();
            // In the sheathing tree, the T connection node at index 8 has exactly one tab.
            var tTab = (MouseMoveChangeImageTabBase)Nodes(sas)[8].TabsProvider.Single();
            var defaultInner = tTab.TabInnerImage;

            // Entering with a layer group appends that group's DisplayImage, "T1", to the inner
            // image only. The outer image keeps its default.
            tTab.MouseEnterCommand.Execute(sas.TConnectionSettings.Settings.LConnectionFirstLayerSettings);
            Assert.EndsWith(@"\TConnectionTree_Tab1_2D_T1.png", tTab.TabInnerImage);
            Assert.EndsWith(@"\TConnectionTree_Tab1_3D.png", tTab.TabOutterImage);

            // An argument that is not a layer group leaves the last preview in place.
            tTab.MouseEnterCommand.Execute("not a group");
            Assert.EndsWith("_2D_T1.png", tTab.TabInnerImage);

            // Leaving restores the inner image computed when the tab was built.
            tTab.MouseLeaveCommand.Execute(null);
            Assert.Equal(defaultInner, tTab.TabInnerImage);
        }

        /// <summary>
        /// These two tabs record every refresh they receive. They differ only in the view model
        /// type their RefreshTabImages takes.
        /// </summary>
        public class PartTab : TreeViewTabProviderBase
        {
            public List<PartConfigurationVM> Refreshed { get; } = new List<PartConfigurationVM>();

            public void RefreshTabImages(PartConfigurationVM settings) => Refreshed.Add(settings);
        }

        public class SheathingTab : TreeViewTabProviderBase
        {
            public List<SheathingConfigurationVM> Refreshed { get; } = new List<SheathingConfigurationVM>();

            public void RefreshTabImages(SheathingConfigurationVM settings) => Refreshed.Add(settings);
        }
    }
}
