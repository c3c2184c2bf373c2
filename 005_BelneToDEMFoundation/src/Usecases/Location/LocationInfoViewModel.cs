/*
 * Detail view model that shows one facility and its distance text. On initialization it copies
 * both values from location info navigation parameters into bindable properties. Any other
 * parameter type leaves them unchanged. The map-selection hook does nothing here, so derived
 * classes must override it.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.Rest.LocationAPI.DataContracts.Models;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace BelneTo.DEM.Foundation.Usecases.Location
{
    public class LocationInfoViewModel : PageViewModel, ISelectLocation
    {
        protected Facility _selectedfacility;

        public Facility SelectedFacility
        {
            get { return _selectedfacility; }
            set { SetProperty(ref _selectedfacility, value); }
        }

        protected string _distanceM;

        public string DistanceM
        {
            get { return _distanceM; }
            set { SetProperty(ref _distanceM, value); }
        }


        public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            // The base task is started first but returned unawaited, so both properties are
            // already set when the caller awaits it.
            var T = base.InitializeAsync(navigationParameters);

            if (navigationParameters is LocationInfoNavigationParameters sc)
            {
                DistanceM = sc.Distance;
                this.SelectedFacility = sc.Facility;
            }

            return T;
        }

        public virtual Task GetSelecteditemFromMap(Position position)
        {
            return null;
        }
    }
}
