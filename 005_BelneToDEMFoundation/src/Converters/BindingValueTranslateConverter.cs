using System;
using System.Globalization;
using BelneTo.DEM.Core;
using Xamarin.Forms;

namespace BelneTo.DEM.Foundation.Converters
{
    /// <summary>
    /// Shows the translation of a bound value that is itself a text key, such as a kind or a
    /// status.
    /// </summary>
    public class BindingValueTranslateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? string.Empty : DEMApplication.Current.Translation.Translate(value.ToString());
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
