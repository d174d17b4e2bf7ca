/*
 * Value converter and XAML markup extension that hides a control when the bound material is one of
 * the placeholder curtain wall layer materials, which are identified by fixed negative ids.
 */
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using ObvaRen.Revit.FramingExtensions4D.NewFolder;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;

namespace ObvaRen.Revit.FramingUI.WPF.Converters
{
    /// <summary>
    /// This combo box should be hidden if Curtain Wall is selected
    /// </summary>
    public class CurtainWallToThicknessVisibility : MarkupExtension, IValueConverter
    {
        public CurtainWallToThicknessVisibility() { }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // Anything other than a PersistableMaterial, and any exception while reading its
                // id, falls through to Visible.
                if (value is PersistableMaterial material && IsDummyCurtainWallLayerMaterialId(material.Id))
                    return System.Windows.Visibility.Collapsed;
            }
            catch
            {
            }

            return System.Windows.Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only Visible maps back to true; Collapsed, Hidden and any other value give false.
            if (value.Equals(System.Windows.Visibility.Visible))
                return true;

            return false;
        }

        /// <summary>
        /// Ids are matched exactly, so any other id, negative or not, counts as a real material.
        /// </summary>
        public static List<int> DummyLayerMaterialIds = new List<int>
            {
                -99887755,
                -99887766,
                -99887777,
                -99887788

            };
        public static bool IsDummyCurtainWallLayerMaterialId(int id)
        {
            return DummyLayerMaterialIds.Contains(id);
        }

        /// <summary>
        /// Returning the instance lets XAML use the converter inline without declaring it as a
        /// resource.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }
}
