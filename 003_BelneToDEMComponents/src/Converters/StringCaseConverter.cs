/*
 * Changes a bound string's case according to the converter parameter, which is compared
 * case-insensitively. "L" lowercases, "U" uppercases, and any other parameter returns the string
 * unchanged.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace BelneTo.DEM.Components.Converters
{
    public class StringCaseConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Convert.ToString gives an empty string for a null parameter, so a missing parameter
            // reaches the default case and the value passes through unchanged.
            string type = System.Convert.ToString(parameter) ?? "u";
            switch (type.ToUpper())
            {
                case "L":
                    return ((string)value)?.ToLower();
                case "U":
                    return ((string)value)?.ToUpper();
                default:
                    return (string)value;
            }

        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

    }

}
