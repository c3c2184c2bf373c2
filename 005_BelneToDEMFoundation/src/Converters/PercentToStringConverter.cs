/*
 * One-way converter that shows a bound number as a whole percentage.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace BelneTo.DEM.Foundation.Converters
{
    /// <summary>
    /// A percentage from 0 to 100 as text, e.g. 42.5 gives "43 %".
    /// </summary>
    public class PercentToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value is converted with the binding's culture, so the string "42,5" reads as
            // 42.5 under a comma-decimal culture. A value that cannot be converted throws.
            return value == null ? string.Empty : $"{System.Convert.ToDouble(value, culture):0} %";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
