/*
 * Checks that each smart-assemblies tab provider's RefreshTabImages builds TabInnerImage from the
 * settings. The image is a file name under the Tabs folder, with suffixes chosen by the settings.
 */
using ObvaRen.Revit.FramingExtensions4D.Forms;
using ObvaRen.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using Xunit;

namespace ObvaRen.Tests.PartConfiguration
{
    /// <summary>
    /// Each smart-assemblies tab names its preview picture from the settings.
    /// </summary>
    public class SmartAssembliesTabTests
    {
        /// <summary>
        /// Every expected path starts with this relative folder.
        /// </summary>
        private const string Tabs = @"..\Resources\Images\SM\Tabs\";

        [Fact]
        public void Common_dimensioning_previews_name_the_views_the_details_are_dimensioned_in()
        {
            var settings = new SmartAssembliesSettingsVM();
            // Steel front and back visibility gives the suffix "FB", and concrete side visibility
            // gives "S".
            settings.VisibilitySteelDetails.Front = true;
            settings.VisibilitySteelDetails.Back = true;
            settings.VisibilityConcreteDetails.Side = true;
            var steel = new HdCommonDimensioningInViewTabProvider();
            var concrete = new HmCommonDimensioningInViewTabProvider();

            steel.RefreshTabImages(settings);
            concrete.RefreshTabImages(settings);

            Assert.Equal(Tabs + "HDCommonDimensioningFB.png", steel.TabInnerImage);
            Assert.Equal(Tabs + "HMCommonDimensioningS.png", concrete.TabInnerImage);
        }

        [Fact]
        public void Dimensioning_rule_previews_always_show_the_top_left_rule()
        {
            // Even with NoRule, both names use "TL". The steel name adds "TD" and "SL" for its two
            // flags, and the concrete name adds only "TD".
            var settings = new SmartAssembliesSettingsVM { PositioningRule = DimensionPositioningRules.NoRule, HostedOnlyTotalDimensionSteel = true, HostedLinesInGeometryArePrioritySteel = true, HostedOnlyTotalDimensionConrete = true };
            var steel = new HdDimensioningRulesTabProvider();
            var concrete = new HmDimensioningRulesTabProvider();

            steel.RefreshTabImages(settings);
            concrete.RefreshTabImages(settings);

            Assert.Equal(Tabs + "HDDimensioningRulesTLTDSL.png", steel.TabInnerImage);
            Assert.Equal(Tabs + "HMDimensioningRulesTLTD.png", concrete.TabInnerImage);
        }

        [Fact]
        public void Split_on_equality_previews_follow_their_own_element_kind()
        {
            var settings = new SmartAssembliesSettingsVM();
            // Only the steel and rebar split flags are set, so only their names end in "J".
            settings.HostedSteelSplitOnEquality.SplitDimensionsOnEquality = true;
            settings.RebarsSplitOnEquality.SplitDimensionsOnEquality = true;
            var steel = new HdSlitOnEqualityTabProvider();
            var concrete = new HmSlitOnEqualityTabProvider();
            var main = new MeSlitOnEqualityTabProvider();
            var rebars = new RebarSplitOnEqualityTabProvider();

            steel.RefreshTabImages(settings);
            concrete.RefreshTabImages(settings);
            main.RefreshTabImages(settings);
            rebars.RefreshTabImages(settings);

            Assert.Equal(Tabs + "HDJointDimensionsJ.png", steel.TabInnerImage);
            Assert.Equal(Tabs + "HMJointDimensions.png", concrete.TabInnerImage);
            Assert.Equal(Tabs + "JointDimensions.png", main.TabInnerImage);
            Assert.Equal(Tabs + "DimRebarsJointDimensionsJ.png", rebars.TabInnerImage);
        }

        [Fact]
        public void Openings_preview_names_the_rule_the_joining_and_whether_cuts_count_as_openings()
        {
            var tab = new OpeningsTabProvider();

            // TopLeftShortest gives "TL", joining gives "J", and a threshold of 5 gives "DO".
            tab.RefreshTabImages(new SmartAssembliesSettingsVM { PositioningRule = DimensionPositioningRules.TopLeftShortest, JoinOpeningsInOneLine = true, CutIsOpeningIfBiggerThen = 5 });
            Assert.Equal(Tabs + "OpeningsTLJDO.png", tab.TabInnerImage);

            // NoRule gives "NS" here, with no join suffix. A threshold of 4 gives "DC".
            tab.RefreshTabImages(new SmartAssembliesSettingsVM { PositioningRule = DimensionPositioningRules.NoRule, CutIsOpeningIfBiggerThen = 4 });
            Assert.Equal(Tabs + "OpeningsNSDC.png", tab.TabInnerImage);
        }

        [Fact]
        public void Standard_cuts_preview_prefers_joining_all_cuts_to_joining_standard_cuts()
        {
            var tab = new StandartCutsTabProvider();

            // With both joins set, the name takes "JALL" and drops the plain "J".
            tab.RefreshTabImages(new SmartAssembliesSettingsVM { PositioningRule = DimensionPositioningRules.TopLeftShortest, JoinStandartAndNonStandartCuts = true, JoinStandartCuts = true });
            Assert.Equal(Tabs + "StandartCutsTLJALL.png", tab.TabInnerImage);

            // Joining only standard cuts gives "J".
            tab.RefreshTabImages(new SmartAssembliesSettingsVM { PositioningRule = DimensionPositioningRules.NoRule, JoinStandartCuts = true });
            Assert.Equal(Tabs + "StandartCutsNSJ.png", tab.TabInnerImage);
        }
    }
}
