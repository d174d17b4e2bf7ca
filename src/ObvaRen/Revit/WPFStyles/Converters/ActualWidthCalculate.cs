using System;
using System.Globalization;
using System.Windows.Data;

namespace ObvaRen.Revit.WPFStyles.Converters
{
    /// <summary>
    /// The width of an item in a list from the list's actual width, less room for the scroll bar.
    /// </summary>
    public class ActualWidthCalculate : IValueConverter
    {
        private const double ScrollBarWidth = 25;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Math.Max(0, (double)value - ScrollBarWidth);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
