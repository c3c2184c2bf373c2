using System;
using System.Collections;
using System.Globalization;
using Xamarin.Forms;

namespace BelneTo.DEM.Foundation.Converters
{
    /// <summary>
    /// Gives an empty list for a null items source, so a list view bound to it never gets null.
    /// </summary>
    public class EnumerableNullConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value as IEnumerable ?? new object[0];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
