using System;
using System.Globalization;
using Xamarin.Forms;

namespace BelneTo.DEM.Foundation.Converters
{
    /// <summary>
    /// True becomes false and the other way round; a value that is not a bool counts as false.
    /// </summary>
    public class NegateBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool flag && flag);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !(value is bool flag && flag);
        }
    }
}
