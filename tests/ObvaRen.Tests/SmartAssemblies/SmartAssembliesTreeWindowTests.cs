/*
 * Tests the smart-assemblies settings tree view model: the window builds its nodes and tab
 * providers from a settings object, and tab preview images are recomputed when the settings
 * change, including edits nested inside lists and sub-settings. Expected images are paths under
 * the Tabs folder, and the standalone providers are refreshed by explicit RefreshTabImages calls.
 */
using System.Linq;
using ObvaRen.CommonControls.UI.TreeConfiguration.Classes;
using ObvaRen.Revit.FramingExtensions4D.Forms;
using ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using Prism.Events;
using Xunit;

namespace ObvaRen.Tests.SmartAssemblies
{
    /// <summary>
    /// The smart-assemblies settings tree: its nodes and tabs, and the previews that follow the
    /// settings.
    /// </summary>
    public class SmartAssembliesTreeWindowTests
    {
        /// <summary>
        /// Relative folder that the expected inner image paths start with.
        /// </summary>
        private const string Tabs = @"..\Resources\Images\SM\Tabs\";

        /// <summary>
        /// Takes tab number tab of node number node, cast to the base provider so its image paths
        /// can be read.
        /// </summary>
        private static TreeViewTabProviderBase Tab(SmartAssembliesTreeWindowVM window, int node, int tab) =>
            (TreeViewTabProviderBase)window.TreeNodes[node].TabsProvider[tab];

        [Fact]
        public void Window_builds_seven_nodes_hides_the_old_ones_and_hands_on_the_aggregator()
        {
            // With HideOldUiOptions set, nodes 1, 2 and 4 are hidden and the rest stay visible;
            // the window also hands the aggregator on to the settings.
            var sas = new SmartAssembliesSettingsVM { HideOldUiOptions = true };
            var aggregator = new EventAggregator();

            var window = new SmartAssembliesTreeWindowVM(sas, aggregator);

            Assert.Same(aggregator, sas._eventAggregator);
            // Tab counts of the seven nodes, in order.
            Assert.Equal(new[] { 6, 3, 3, 1, 5, 1, 1 }, window.TreeNodes.Select(n => n.TabsProvider.Count));
            Assert.Equal(new[] { true, false, false, true, false, true, true }, window.TreeNodes.Select(n => n.IsVisible));
            Assert.Equal(Tabs + "CommonDimensioning.png", Tab(window, 0, 0).TabInnerImage);
            Assert.EndsWith(@"\TabSide\DimensionPrioritySide.png", Tab(window, 5, 0).TabOutterImage);
        }

        [Fact]
        public void A_change_of_the_main_element_views_refreshes_the_previews()
        {
            var sas = new SmartAssembliesSettingsVM();
            var window = new SmartAssembliesTreeWindowVM(sas);
            // The priority entry is added before any view change, and the preview stays plain
            // until VisibilityMainElement.Side is set, which triggers the refresh.
            sas.MainElementPriorities.Priorities.Add(new AssemblyViewsVisibility { Front = true });
            Assert.Equal(Tabs + "CommonDimensioning.png", Tab(window, 0, 0).TabInnerImage);

            sas.VisibilityMainElement.Side = true;

            Assert.Equal(Tabs + "CommonDimensioningF.png", Tab(window, 0, 0).TabInnerImage);
        }

        [Fact]
        public void Edits_inside_the_priority_lists_and_rebar_groups_refresh_the_previews()
        {
            var sas = new SmartAssembliesSettingsVM();
            var window = new SmartAssembliesTreeWindowVM(sas);
            sas.MainElementPriorities.Priorities.Add(new AssemblyViewsVisibility());

            // Each edit is made on an item inside a list or a nested settings object, not on a
            // top-level property; the four asserts show every affected tab picked it up.
            sas.MainElementPriorities.Priorities[0].Back = true;
            sas.DimesnionPrioritys.Priority.Find(x => x.Item == DimensionableItemType.Rebar).IsSelected = true;
            sas.DimesnionPrioritys.Priority.Find(x => x.Item == DimensionableItemType.HostedSteelElements).IsSelected = true;
            sas.RebarSettings.SingleBarInView.IncludeHostElementFaces = true;
            sas.DimesnionPrioritys.NotePositioningSettings.JoinDimensionCorners = true;

            Assert.Equal(Tabs + "CommonDimensioningB.png", Tab(window, 0, 0).TabInnerImage);
            Assert.EndsWith(@"\TabSide\DimensionPrioritySideHE.png", Tab(window, 5, 0).TabOutterImage);
            Assert.EndsWith(@"\Tabs\DimRebarsSingleI.png", Tab(window, 4, 3).TabInnerImage);
            Assert.Equal(Tabs + "NotePositioningC.png", Tab(window, 6, 0).TabInnerImage);
        }

        [Fact]
        public void Own_tabs_name_their_previews_from_rule_joining_and_underlined_sides()
        {
            // These tab providers are used on their own, so their images change only when
            // RefreshTabImages is called.
            var settings = new SmartAssembliesSettingsVM { PositioningRule = DimensionPositioningRules.NoRule, JoinNonStandartCuts = true };
            var notes = settings.DimesnionPrioritys.NotePositioningSettings;
            notes.NoteUnderlineTop = true;
            notes.NoteUnderlineLeft = true;
            var rules = new DimensioningRulesTabProvider();
            var cuts = new NonStandartCutsTabProvider();
            var notePositioning = new NotePositioningTabProvider();

            rules.RefreshTabImages(settings);
            cuts.RefreshTabImages(settings);
            notePositioning.RefreshTabImages(settings);
            Assert.Equal(Tabs + "DimensioningRulesNS.png", rules.TabInnerImage);
            Assert.Equal(Tabs + "NonStandartCutsNSJ.png", cuts.TabInnerImage);
            Assert.Equal(Tabs + "NotePositioning.png", notePositioning.TabInnerImage);

            // The underline sides set earlier still gave the plain note image; only after
            // PutNoteUnderlines and JoinDimensionCorners are set does a refresh give a suffixed
            // name.
            notes.PutNoteUnderlines = true;
            notes.JoinDimensionCorners = true;
            notePositioning.RefreshTabImages(settings);
            Assert.Equal(Tabs + "NotePositioningTLC.png", notePositioning.TabInnerImage);
        }
    }
}
