/*
 * Maps the AFontSizes enum to a point size for binding and back. Convert picks a fixed size for
 * each enum member, then scales it by a per-platform constant on iOS or Android. ConvertBack
 * divides by the same constant and matches the result against the same table within a tolerance.
 * The two methods must therefore keep identical numbers for a size to round-trip.
 */
using System;
using System.Globalization;
using BelneTo.DEM.Core;
using Xamarin.Forms;

namespace BelneTo.DEM.Components.Converters
{
   class AFontSizeToDoubleConverter : IValueConverter
   {
      /// <summary>
      /// Half-width of each match window in ConvertBack. The closest sizes in the table (10, 11,
      /// 12, 13, 14) are 1 apart, so windows of 0.2 never overlap and at most one size can match.
      /// </summary>
      private const double Tolerance = 0.2;
      private const double WpConstant = 1.0;
      private const double AndroidConstant = 1.0;
      private const double IOSConstant = 1.0;

      /// <summary>
      /// The value must be a boxed AFontSizes; anything else fails the cast before any size is
      /// chosen.
      /// </summary>
      public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
      {
         double result = 18;

         switch ((AFontSizes)value)
         {
            case AFontSizes.Large:
               result = 18;
               break;

            case AFontSizes.XLarge:
               result = 19.8;
               break;

            case AFontSizes.XXLarge:
               result = 22;
               break;

            case AFontSizes.XXXLarge:
               result = 25.3;
               break;

            case AFontSizes.XXXXLarge:
               result = 28.6;
               break;

            case AFontSizes.XXXXXLarge:
               result = 33;
               break;

            case AFontSizes.XXXXXXLarge:
               result = 44;
               break;

            case AFontSizes.Medium:
               result = 16.1;
               break;

            case AFontSizes.Normal:
               result = 14;
               break;

            case AFontSizes.Small:
               result = 13;
               break;

            case AFontSizes.XSmall:
               result = 12;
               break;

            case AFontSizes.XXSmall:
               result = 11;
               break;

            case AFontSizes.XXXSmall:
               result = 10;
               break;

            case AFontSizes.XXXXSmall:
               result = 8;
               break;
            // Enum values with no case of their own fall back to the Large size of 18.
            default:
               result = 18;
               break;
         }

         var runtimePlatform = Device.RuntimePlatform;

         // Only iOS and Android are scaled; other platforms get the table size unchanged. For
         // example, XXXLarge on iOS gives 25.3 * 1.0 = 25.3.
         switch (runtimePlatform)
         {
            case Device.iOS:
               result *= IOSConstant;
               break;

            case Device.Android:
               result *= AndroidConstant;
               break;

         }

         return result;
      }

      public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
      {
         double temp = (double)value;
         // Undoes the platform scaling from Convert before matching, so a size produced by Convert
         // maps back to the same enum member.
         switch (Device.RuntimePlatform)
         {
            case Device.iOS:
               temp /= IOSConstant;
               break;

            case Device.Android:
               temp /= AndroidConstant;
               break;
         }

         // Sizes are tested in turn against the Convert table. For example, 19.9 misses 18 by 1.9
         // but is within 0.1 of 19.8, so it gives XLarge.
         if (Math.Abs(temp - 18) < Tolerance)
         {
            return AFontSizes.Large;
         }
         if (Math.Abs(temp - 19.8) < Tolerance)
         {
            return AFontSizes.XLarge;

         }
         if (Math.Abs(temp - 22) < Tolerance)
         {
            return AFontSizes.XXLarge;

         }
         if (Math.Abs(temp - 25.3) < Tolerance)
         {
            return AFontSizes.XXXLarge;

         }
         if (Math.Abs(temp - 28.6) < Tolerance)
         {
            return AFontSizes.XXXXLarge;

         }
         if (Math.Abs(temp - 33) < Tolerance)
         {
            return AFontSizes.XXXXXLarge;

         }
         if (Math.Abs(temp - 44) < Tolerance)
         {
            return AFontSizes.XXXXXXLarge;

         }
         if (Math.Abs(temp - 16.1) < Tolerance)
         {
            return AFontSizes.Medium;

         }
         if (Math.Abs(temp - 14) < Tolerance)
         {
            return AFontSizes.Normal;
         }
         if (Math.Abs(temp - 12) < Tolerance)
         {
            return AFontSizes.XSmall;

         }
         if (Math.Abs(temp - 11) < Tolerance)
         {
            return AFontSizes.XXSmall;

         }
         if (Math.Abs(temp - 10) < Tolerance)
         {
            return AFontSizes.XXXSmall;

         }
         if (Math.Abs(temp - 8) < Tolerance)
         {
            return AFontSizes.XXXXSmall;
         }

         // A size that falls in no window, such as 15, yields the enum's default value.
         return default(AFontSizes);
      }
   }
}
