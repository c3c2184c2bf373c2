/*
 * Matches the bound text against a one-number, one-unit period and rebuilds it as the number
 * followed by the translation of a "foundation_period_" unit key; it cannot convert back.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using BelneTo.DEM.Core;
using Xamarin.Forms;

namespace BelneTo.DEM.Foundation.Converters
{
    /// <summary>
    /// A period written as ISO 8601 ("P12M", "P1Y", "P30D") as text, e.g. "12 months"; other
    /// text is shown as it is.
    /// </summary>
    public class PeriodStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var text = value?.ToString() ?? string.Empty;
            // Only a single unit matches, case sensitive: "P1Y6M", "PT5M" or "p1y" fail and show
            // unchanged, as does null, which becomes empty text.
            var match = Regex.Match(text, @"^P(\d+)([YMWD])$");
            if (!match.Success)
            {
                return text;
            }

            // The regex leaves only D as the last case, so "P30D" gives "30" and the translated
            // key foundation_period_days.
            string unit = match.Groups[2].Value == "Y" ? "years" : match.Groups[2].Value == "M" ? "months" : match.Groups[2].Value == "W" ? "weeks" : "days";
            return $"{match.Groups[1].Value} {DEMApplication.Current.Translation.Translate("foundation_period_" + unit)}";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
