/*
 * Packs a tapped list item's event args with the ListView passed as the converter parameter and
 * its binding context into one ExpanderItemTappedEventArgs.
 */
using System;
using System.Globalization;
using BelneTo.DEM.Core;
using Xamarin.Forms;

namespace BelneTo.DEM.Foundation.Usecases.AccoountManagement
{
    public class AccountSettingExpanderItemTapConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A parameter that is not a ListView leaves Source and DataContext null instead of
            // throwing; Args is likewise null for other value types.
            var listview = parameter as ListView;
            var args = new ExpanderItemTappedEventArgs()
            {
                Args = value as ItemTappedEventArgs,
                DataContext = listview?.BindingContext,
                Source = listview
            };
            return args;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
