/*
 * Maps a transaction type code to an icon file name. Outgoing codes read the "Outgoing"
 * application resource and incoming codes read "Incoming", each looked up with a fallback file
 * name. Any other code gets a fixed default image, and a null value gives null.
 */
using Xamarin.Forms;

namespace BelneTo.DEM.Components.Converters
{
    using BelneTo.DEM.Core;
    using System;
    using System.Globalization;

    public class TransactionImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value == null)
            {
                return null;
            }

            // Matching is exact and case-sensitive, so "D" or "Inpayment" fall through to the
            // default image.
            switch((string)value)
            {
                case "outpayment":
                case "internal":
                case "d":
                    return Application.Current.Resources.TryGetValue<string>("Outgoing", "_DEM_ico_outgoing.png");
                case "inpayment":
                case "c":
                    return Application.Current.Resources.TryGetValue<string>("Incoming", "_DEM_ico_incoming.png");
                default:
                    return "direct.png";
            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

    }

}
