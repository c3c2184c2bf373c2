/*
 * Yields true for null or a blank string, the inverse of NullToBoolConverter; any other non-null
 * value gives false.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace BelneTo.DEM.Components.Converters
{
   public class NegateNullToBoolConverter : IValueConverter
   {
      public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
      {
         string str;
         // Strings made only of whitespace count as missing too.
         if ((str = value as string) != null)
            return string.IsNullOrWhiteSpace(str);
         return value == null;
      }

      public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
      {
         return null;
      }
   }
}
