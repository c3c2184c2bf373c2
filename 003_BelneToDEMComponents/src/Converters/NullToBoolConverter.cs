/*
 * Yields true when a value is present: any non-null object, or a string with at least one
 * non-whitespace character. ConvertBack returns null.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace BelneTo.DEM.Components.Converters
{
   public class NullToBoolConverter : IValueConverter
   {
      public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
      {
         string str;
         if ((str = value as string) != null)
            return !string.IsNullOrWhiteSpace(str);
         return value != null;
      }

      public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
      {
         return null;
      }
   }
}
