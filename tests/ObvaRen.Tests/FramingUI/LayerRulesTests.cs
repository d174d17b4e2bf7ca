/*
 * Checks the rules behind the layer grid's choice lists. It covers which frame configurations each
 * layer type is offered, which layer types count as sheathing or as a secondary frame, and how the
 * shared None entry is named. It also covers how enum values are shown, how the cached visibility
 * filter hides layer types, and how the enumeration markup extension lists a nullable enum. The
 * class joins the GLOBAL_STATE collection because one test writes the static filter cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ac.Revit.Framing4D.UI.ViewModels;
using ObvaRen.Revit.FramingExtensions4D.Classes.Configuration.ConfigurationFilters;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using ObvaRen.Revit.FramingExtensions4D.Classes.Utils;
using ObvaRen.Revit.FramingExtensions4D.Frame.Layers;
using ObvaRen.Revit.FramingUI.MarkupExtensions;
using Xunit;

namespace ObvaRen.Tests.FramingUI
{
    /// <summary>
    /// The rules the layer grid's choice lists rest on.
    /// </summary>
    [Collection("GLOBAL_STATE")]
    public class LayerRulesTests
    {
        [Fact]
        public void Each_layer_type_is_offered_the_configurations_of_its_kind_and_None_in_a_new_list()
        {
            // One configuration is built per type, named after its enum value. NotSet is included
            // to show that no layer type is offered it.
            var all = new[] { ConfigurationType.None, ConfigurationType.NotSet, ConfigurationType.Wood, ConfigurationType.WoodLog, ConfigurationType.Siding, ConfigurationType.VerticalSiding, ConfigurationType.Batting }
                .Select(ct => new FrameConfigurationBase(ct.ToString(), "g", ct, 1, ct.ToString())).ToList();

            // Projects each allowed configuration back to its ConfigurationType, so the lists
            // compare by value and in the order returned.
            List<ConfigurationType> Allowed(FrameLayerType layerType) => ConfigurationTypeToFrameLayerTypeMapper.GetAllowed(all, layerType).Select(c => c.Ct).ToList();

            // None comes first, then the matching kinds in the order they appear in the input.
            // Surface layers take Wood and WoodLog.
            Assert.Equal(new List<ConfigurationType> { ConfigurationType.None, ConfigurationType.Wood, ConfigurationType.WoodLog }, Allowed(FrameLayerType.FrameSurface));
            Assert.Equal(new List<ConfigurationType> { ConfigurationType.None, ConfigurationType.Siding, ConfigurationType.VerticalSiding }, Allowed(FrameLayerType.Siding));
            Assert.Equal(new List<ConfigurationType> { ConfigurationType.None, ConfigurationType.Batting }, Allowed(FrameLayerType.Batten));
            // A membrane is offered only None. Other types, such as NotSet and Batting, are
            // filtered out.
            Assert.Equal(new List<ConfigurationType> { ConfigurationType.None }, Allowed(FrameLayerType.Membrane));
            // Even for FrameLayerType.None the result is a new list and not the input, so a caller
            // can change it without altering the source.
            Assert.NotSame(all, ConfigurationTypeToFrameLayerTypeMapper.GetAllowed(all, FrameLayerType.None));
        }

        [Fact]
        public void Sheathing_alone_takes_sheathing_configurations_and_battens_alone_are_a_secondary_frame()
        {
            // Every defined value is tested, so each assertion checks that exactly one layer type
            // answers true.
            var types = Enum.GetValues(typeof(FrameLayerType)).Cast<FrameLayerType>().ToList();

            Assert.Equal(new List<FrameLayerType> { FrameLayerType.Sheathing }, types.Where(t => t.IsSheathing()).ToList());
            Assert.Equal(new List<FrameLayerType> { FrameLayerType.Batten }, types.Where(FrameLayerTypeUtils.IsSecomdaryFrame).ToList());
        }

        [Fact]
        public void The_None_entry_is_named_as_ConfigurationType_None_is_shown_so_the_lists_find_it_and_add_no_second_one()
        {
            var none = FrameConfigurationBase.GetNone();

            // The None entry's Name equals the description of ConfigurationType.None, so lists
            // that look it up by name find this entry rather than adding a second one.
            Assert.Equal(EnumHellper.GetDescription(ConfigurationType.None), none.Name);
            Assert.Equal("None", none.DisplayName);
            Assert.Equal("-1", none.GUID);
            Assert.Equal(ConfigurationType.None, none.Ct);
        }

        [Fact]
        public void An_enum_value_is_shown_by_its_description_else_by_its_name()
        {
            // Siding and FrameSurface are shown by descriptions that differ from their member
            // names.
            Assert.Equal("Horizontal Siding", EnumHellper.GetDescription(FrameLayerType.Siding));
            Assert.Equal("Frame", EnumHellper.GetDescription(FrameLayerType.FrameSurface));
            // Membrane is shown by its own name.
            Assert.Equal("Membrane", EnumHellper.GetDescription(FrameLayerType.Membrane));
        }

        [Fact]
        public void Without_a_cached_filter_every_layer_type_is_visible_and_a_set_filter_hides_its_types()
        {
            // The cache must start empty, so this test relies on every other test in the
            // collection leaving it null.
            Assert.Null(FrameConfigurationsFilterProvider.GetCached());
            try
            {
                // The collection initializer adds Siding to the filter's existing HiddenLayerTypes
                // set.
                FrameConfigurationsFilterProvider.SetCached(new FrameConfigurationsFilter { HiddenLayerTypes = { FrameLayerType.Siding } });

                var filter = FrameConfigurationsFilterProvider.GetCached();
                Assert.False(filter.IsVisible(FrameLayerType.Siding));
                Assert.True(filter.IsVisible(FrameLayerType.Batten));
            }
            finally
            {
                // Resetting the cache in finally keeps the empty starting state for later tests,
                // even when an assertion fails.
                FrameConfigurationsFilterProvider.SetCached(null);
            }
        }

        [Fact]
        public void A_nullable_enum_lists_the_values_of_its_enum_sorted_by_description()
        {
            // A nullable enum type is accepted, and its values are listed as FrameLayerType. No
            // service provider is needed, so null is passed.
            var members = (EnumerationExtension.EnumerationMember[])new EnumerationExtension(typeof(FrameLayerType?)).ProvideValue(null);

            // The order is alphabetical by description, not declaration order. So "Frame" lands
            // third, and members[2] still carries the FrameSurface value.
            Assert.Equal(new[] { "Batten", "Boundary", "Frame", "Horizontal Siding", "Membrane", "None", "Sheathing" }, members.Select(m => m.Description));
            Assert.Equal(FrameLayerType.FrameSurface, members[2].Value);
        }
    }
}
