/*
 * Multi-value converter that trims the frame layer types offered in a drop-down for a host object
 * layer. values[0] holds the enumeration members and values[1], when present, holds the layer's
 * HostObjectLayerConfigVM. The members are copied to a list, None is relabelled, globally disabled
 * types are dropped, and then the layer's position and a cached visibility filter narrow the rest.
 * If the layer's current type has been removed, a "Not found" entry keeps it selectable, and any
 * exception returns values[0] unchanged.
 */
using ObvaRen.Revit.FramingExtensions4D;
using ObvaRen.Revit.FramingExtensions4D.Classes.Configuration.ConfigurationFilters;
using ObvaRen.Revit.FramingExtensions4D.Classes.Utils;
using static ObvaRen.Revit.FramingUI.MarkupExtensions.EnumerationExtension;
using ObvaRen.Revit.FramingExtensions4D.Frame.Layers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using System.Windows.Markup;

namespace ObvaRen.Revit.FramingUI.WPF.Converters
{
    public class MultiBindingFLT : MarkupExtension, IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // The array is copied to a list, so the removals below never shrink the source
                // array.
                var members = (values[0] as EnumerationMember[]).ToList();
                SetNoneDescriptions(members);
                var disabledTypes = GLOBAL_SETTINGS.GetDisabledLayerTypes();

                // The layer types disabled globally are removed.
                members.RemoveAll(x => disabledTypes.Contains((FrameLayerType)x.Value));

                // Without a layer view model, only the removal of disabled types applies.
                if (values.Length > 1 && values[1] is HostObjectLayerConfigVM layerInfo)
                {
                    // Inside the core boundary, only Membrane, FrameSurface, secondary frame,
                    // sheathing, None, Boundary and Siding survive. Outside it, Membrane and
                    // FrameSurface are the ones removed.
                    if (layerInfo.IsInCoreBoundary)
                        members.RemoveAll(x =>
                        (FrameLayerType)x.Value != FrameLayerType.Membrane &&
                        (FrameLayerType)x.Value != FrameLayerType.FrameSurface &&
                        !FrameLayerTypeUtils.IsSecomdaryFrame((FrameLayerType)x.Value) &&
                        !FrameLayerTypeUtils.IsSheathing((FrameLayerType)x.Value) &&
                        (FrameLayerType)x.Value != FrameLayerType.None &&
                        (FrameLayerType)x.Value != FrameLayerType.Boundary &&
                        (FrameLayerType)x.Value != FrameLayerType.Siding);
                    else if (layerInfo.IsExteriorFromCore)
                        members.RemoveAll(x =>
                        (FrameLayerType)x.Value == FrameLayerType.Membrane ||
                        (FrameLayerType)x.Value == FrameLayerType.FrameSurface
                        );
                    else
                        members.RemoveAll(x =>
                        (FrameLayerType)x.Value == FrameLayerType.Membrane ||
                        (FrameLayerType)x.Value == FrameLayerType.FrameSurface
                        );


                    var filter = FrameConfigurationsFilterProvider.GetCached();

                    // A null cached filter means no visibility filtering is applied.
                    if (filter != null)
                        members.RemoveAll(x => !filter.IsVisible((FrameLayerType)x.Value));

                    // For example, if the layer is Siding but Siding was disabled globally, it has
                    // already been removed here and comes back as a "-- Not found - ... --" entry,
                    // so the binding still has a matching value.
                    if (members.All(x => (FrameLayerType)x.Value != layerInfo.FramingLayerType))
                        members.Add(new EnumerationMember()
                        {
                            Description = $"-- Not found - {EnumHellper.GetDescription(layerInfo.FramingLayerType)} --",
                            Value = layerInfo.FramingLayerType
                        });
                }

                return members.ToArray();
            }
            catch
            {
            }

            return values[0];
        }

        /// <summary>
        /// A member whose value can't be cast to FrameLayerType ends the loop quietly, and the
        /// members before it keep their new description.
        /// </summary>
        private static void SetNoneDescriptions(List<EnumerationMember> members)
        {
            try
            {
                foreach (var member in members)
                {
                    if ((FrameLayerType)member.Value == FrameLayerType.None)
                        member.Description = "None";
                }
            }
            catch
            {
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException("Not implemented");
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
