/*
 * Shows the first message of a validation error collection. It returns null when the value is not
 * an ICollection<string> or holds no errors. ConvertBack throws NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;

namespace BelneTo.DEM.Components.Converters
{
   public class FirstValidationErrorConverter : IValueConverter
   {
      public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
      {
         ICollection<string> errors;

         if ((errors = value as ICollection<string>) != null)
         {
            // Index 0 follows the collection's own enumeration order.
            return !(errors == null || errors.Count <= 0) ? errors.ElementAt<string>(0) : (string)null;
         }
         else
         {
            return null;
         }
      }

      public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
      {
         throw new NotSupportedException();
      }
   }
}
