/*
 * Formats a date for display through the FormatDate extension, using the binding parameter's text
 * as the format. DateTime.MinValue and DateTime.MaxValue count as no date and give an empty
 * string. A non-null value that is not a date is formatted as an empty DateTime?, and null gives
 * an empty string.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using BelneTo.DEM.Core;

namespace BelneTo.DEM.Components.Converters
{
   public class DateToStringConverter : IValueConverter
   {
      public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
      {
         DateTime defaultDateTime = default(DateTime);
         // A null parameter passes a null format on to FormatDate.
         string textFormat = parameter != null ? parameter.ToString() : null;
         DateTime? nullable1;
         DateTime? nullable2;

         if (value is DateTime?)
         {
            nullable1 = value as DateTime?;

            if (nullable1 != DateTime.MinValue && nullable1 != DateTime.MaxValue)
            {
               return nullable1.FormatDate(textFormat, null);
            }
            return string.Empty;
         }
         if (value is DateTime)
         {
            defaultDateTime = (DateTime)value;
            if (defaultDateTime != DateTime.MinValue &&
                defaultDateTime != DateTime.MaxValue)
            {
               return ((DateTime?)defaultDateTime).FormatDate(textFormat);
            }
            if (value != null)
            {
               nullable2 = new DateTime?();
               return nullable2.FormatDate(textFormat);
            }
            return string.Empty;
         }
         // Values that are not dates are not rejected. They are formatted as an absent date, so
         // the text comes from how FormatDate handles null.
         if (value != null)
         {
            nullable2 = new DateTime?();
            return nullable2.FormatDate(textFormat);
         }
         return string.Empty;
      }

      public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
      {
         return null;
      }
   }
}
