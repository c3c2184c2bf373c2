using System;
using System.Globalization;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.XamlExtensions;
using Xamarin.Forms;

namespace BelneTo.DEM.Foundation.Converters
{
    /// <summary>
    /// Puts the bound value into the parameter, a format whose "($key)" parts are translated, e.g.
    /// "($accountdata_total) {0}".
    /// </summary>
    public class TranslateConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return TranslationParsingLogic.Translate(value ?? string.Empty, parameter?.ToString() ?? "{0}", DEMApplication.Current.Translation);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
