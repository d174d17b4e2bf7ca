/*
 * Multi-value converter that narrows the frame configurations offered for a layer, with values[0]
 * as the full list, values[1] as the layer's FrameLayerType and values[2] as its
 * HostObjectLayerConfigVM. Without smart walls, the list is cut to the configurations allowed for
 * the layer type and the active tool's structural material, and a "not found" entry is added for a
 * saved configuration that is missing. With smart walls, a None entry is guaranteed and smart-wall
 * configurations must match the layer's thickness. On failure the unfiltered values[0] is
 * returned.
 */
using Ac.Mui;
using Ac.Revit.Framing4D.UI.ViewModels;
using ObvaRen.Revit.FramingExtensions4D;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using ObvaRen.Revit.FramingExtensions4D.Classes.Utils;
using ObvaRen.Revit.FramingExtensions4D.Frame.Layers;
using Autodesk.Revit.DB.Structure;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using System.Windows.Markup;

namespace ObvaRen.Revit.FramingUI.WPF.Converters
{
    public class MultiBinding : MarkupExtension, IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (!GLOBAL_STATE.SMART_WALLS)
            {
                try
                {
                    var allConfigurations = values[0] as List<FrameConfigurationBase>;
                    // An unset or non-enum value here throws, and the outer catch then hands back
                    // the unfiltered list.
                    var frameLayerType = (FrameLayerType)values[1];

                    allConfigurations = ConfigurationTypeToFrameLayerTypeMapper.GetAllowed(allConfigurations, frameLayerType);

                    // Entries of type None pass every tool filter, so the empty choice stays
                    // available.
                    if (GLOBAL_STATE.IsConcreteTool())
                        allConfigurations = allConfigurations.Where(x => x.StrMaterialType == StructuralMaterialType.PrecastConcrete || x.Ct == ConfigurationType.None).ToList();

                    else if (GLOBAL_STATE.IsSteelTool())
                        allConfigurations = allConfigurations.Where(x => x.StrMaterialType == StructuralMaterialType.Steel || x.Ct == ConfigurationType.None).ToList();

                    else if (GLOBAL_STATE.IsWoodTool())
                        allConfigurations = allConfigurations.Where(x => x.StrMaterialType == StructuralMaterialType.Wood || x.Ct == ConfigurationType.None).ToList();

                    try
                    {
                        var layerInfo = values[2] as HostObjectLayerConfigVM;
                        // A blank GUID or "-1" means nothing is saved, so no placeholder is added.
                        // A failure inside this block keeps the filtered list rather than the full
                        // one.
                        if (layerInfo != null && !String.IsNullOrWhiteSpace(layerInfo.ConfigurationGUID) && layerInfo.ConfigurationGUID != "-1" && allConfigurations.All(c => c.Name != layerInfo.ConfigurationName))
                            allConfigurations.Add(new FrameConfigurationBase(layerInfo.ConfigurationName, "invalidGuid", default(ConfigurationType), 1, $"-- {Localization.GetString("titleNotFound", "Not Found")} - {layerInfo.ConfigurationName} --"));
                    }
                    catch
                    {
                    }

                    return allConfigurations;
                }
                catch
                {
                    return values[0];
                }
            }
            else
            {
                try
                {
                    var allConfigurations = values[0] as List<FrameConfigurationBase>;

                    // The insertion goes into the bound list itself, so later calls find the None
                    // entry and skip this step.
                    if (!allConfigurations.Any(x => x.Name == EnumHellper.GetDescription(ConfigurationType.None)))
                        allConfigurations.Insert(0, FrameConfigurationBase.GetNone());

                    if (values.Length > 2)
                        if (values[2] is HostObjectLayerConfigVM layerInfo)
                        {
                            // The list is copied so that the removals below don't change the bound
                            // list.
                            allConfigurations = allConfigurations.ToList();

                            allConfigurations.RemoveAll(x =>
                            {
                                // Only smart-wall configurations are tested, and they are dropped
                                // when their thickness differs from the layer's by 0.0001 or more.
                                // For example, with a layer of 0.5, a type of 0.50005 stays and
                                // one of 0.5002 is removed.
                                if (x is FrameConfigurationBaseSmartWalls smartType && !(Math.Abs(smartType.ThicknessApi - layerInfo.ThickensApi) < 0.0001))
                                    return true;
                                return false;
                            } );
                        }

                    return allConfigurations.ToList();
                }
                catch
                {
                    return values[0];
                }
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // One-way only: writing a value back from the target throws.
            throw new NotSupportedException("Not implemented");
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
