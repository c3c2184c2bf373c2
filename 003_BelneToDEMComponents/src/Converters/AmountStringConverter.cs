/*
 * Turns numeric amounts and currency objects into display text for one-way bindings. The format
 * string comes from the binding parameter. Decimals and doubles are passed to FormatCurrencyAmount
 * with that format. The three API Currency types are matched by type, and only their Amount is
 * formatted, with FormatAmount(null), so the format is ignored. Any other value, including null,
 * yields an empty string.
 */
using System;
using System.Globalization;
using BelneTo.DEM.Core;
using BelneTo.Rest.ExchangeAPI.DataContracts.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using Xamarin.Forms;
using BelneTo.Rest.ProductAPI.DataContracts.Models;

namespace BelneTo.DEM.Components.Converters
{
   public class AmountStringConverter : IValueConverter
   {
      public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
      {
         string textFormat = string.Empty;

         // A Label parameter supplies its current Text as the format; any other non-null parameter
         // supplies its ToString(), and a null parameter leaves the format empty.
         var lable = parameter as Label;
         if (lable != null)
         {
            textFormat = lable.Text;
         }
         else if (parameter != null)
         {
            textFormat = parameter.ToString();
         }

         if (value is decimal?)
         {
            var decimalValue = value as decimal?;
            return decimalValue.FormatCurrencyAmount(textFormat);

         }
         if (value is decimal)
         {
            var decimalValue = (decimal)value;
            var decimalValueNullable = (decimal?)decimalValue;
            return decimalValueNullable.FormatCurrencyAmount(textFormat);
         }

         if (value is double?)
         {
            var doubleValue = value as double?;
            return doubleValue.FormatCurrencyAmount(textFormat);
         }
         if (value is double)
         {
            var doubleValue = (double)value;
            double? nullableDoubleValue = doubleValue;
            return nullableDoubleValue.FormatCurrencyAmount(textFormat);
         }

         // Three distinct Currency classes from different API contracts get the same handling. The
         // type test also guarantees that paramObject is not null before Amount is read.
         if (value is Rest.ProductAPI.DataContracts.Models.Currency)
         {
            var paramObject = value as Rest.ProductAPI.DataContracts.Models.Currency;
            return paramObject.Amount.FormatAmount(null);
         }

         if (value is Rest.PaymentAPI.DataContracts.Models.Currency)
         {
            var paramObject = value as Rest.PaymentAPI.DataContracts.Models.Currency;
            return paramObject.Amount.FormatAmount(null);
         }

         if (value is Rest.ExchangeAPI.DataContracts.Models.Currency)
         {
            var paramObject = value as Rest.ExchangeAPI.DataContracts.Models.Currency;
            return paramObject.Amount.FormatAmount(null);
         }

         return string.Empty;
      }

      /// <summary>
      /// Writing back to the source always returns null.
      /// </summary>
      public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
      {
         return null;
      }
   }
}
