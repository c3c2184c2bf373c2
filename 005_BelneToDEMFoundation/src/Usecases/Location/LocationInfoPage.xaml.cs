/*
 * Navigation parameters that give the location detail view model a facility and its distance text
 * when it initializes.
 */
using BelneTo.DEM.Core;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.Location
{
    public class LocationInfoNavigationParameters : NavigationParameters
    {
        public BelneTo.Rest.LocationAPI.DataContracts.Models.Facility Facility { get; set; }
        public string Distance { get; set; }
    }
}
