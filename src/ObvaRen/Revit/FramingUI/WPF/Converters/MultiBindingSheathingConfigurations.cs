using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Markup;
using Ac.Mui;
using Localization = Ac.Mui.Localization;
using Ac.Revit.Framing4D.UI.ViewModels;
using ObvaRen.Revit.FramingExtensions4D.Frame.Layers;
using System.Windows.Data;
using System.Windows;
using System.Globalization;

namespace ObvaRen.Revit.FramingUI.WPF.Converters
{
    /// <summary>
    /// A multi-value converter, usable directly as a markup extension because ProvideValue returns
    /// itself. It builds the configurations a layer row can choose from. values[0] holds the
    /// sheathing configurations, values[1] the framing ones, values[2] the layer type and values[3]
    /// the layer view model. The list is chosen by layer type, copied and headed by a None entry. A
    /// placeholder is appended when the layer's stored configuration is not in the list.
    /// </summary>
    public class MultiBindingSheathingConfigurations : MarkupExtension, IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // If values[2] is not a FrameLayerType, the cast throws, and the outer catch
                // returns values[0] unchanged.
                var type = (FrameLayerType)values[2];
                // If the chosen slot is not a List<FrameConfigurationBase>, the result stays
                // empty, with no None entry.
                List<FrameConfigurationBase> config = new List<FrameConfigurationBase>();
                if (type.IsSheathing())
                {
                    if (values[0] is List<FrameConfigurationBase> sheathingConfigs)
                    {
                        // ToList copies the list, so inserting None does not change the bound
                        // source list.
                        config = sheathingConfigs.ToList();
                        config.Insert(0, FrameConfigurationBase.GetNone());
                    }
                }
                else
                {
                    if (values[1] is List<FrameConfigurationBase> framingConfigs)
                    {
                        config = framingConfigs.ToList();
                        config.Insert(0, FrameConfigurationBase.GetNone());
                    }
                }

                try
                {
                    // The placeholder needs a non-blank GUID other than "-1" and a name matching
                    // no entry. For example, GUID "a1" with name "X" absent from the list appends
                    // "-- Not Found - X --". The match is by name only and uses the sheathing
                    // fields for every layer type. A failure in this inner block still returns the
                    // built list.
                    if (values[3] is HostObjectLayerConfigVM layerInfo && !string.IsNullOrWhiteSpace(layerInfo.SheathingConfigurationGUID) && layerInfo.SheathingConfigurationGUID != "-1" && config.All(c => c.Name != layerInfo.SheathingConfigurationName))
                    {
                        config.Add(new FrameConfigurationBase(layerInfo.SheathingConfigurationName, "invalidGuid", ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config.ConfigurationType.NotSet, 1, $"-- {Localization.GetString("titleNotFound","Not Found")} - {layerInfo.SheathingConfigurationName} --"));
                    }
                    
                }catch{}
            
                return config;
            }
            catch
            {
            }

            return values[0];
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // The binding can only flow one way; converting back throws.
            throw new NotSupportedException("Not implemented");
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
