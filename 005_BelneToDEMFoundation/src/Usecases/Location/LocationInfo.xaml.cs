/*
 * Places the facility selected in the binding context as a pin on the page's map each time the
 * page appears. The binding context must implement ISelectLocation.
 */
using BelneTo.DEM.Components.Components;
using BelneTo.DEM.Core.Pages;
using BelneTo.Rest.LocationAPI.DataContracts.Models;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Shapes;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Foundation.Usecases.Location
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LocationInfo : UsecaseContentPage
    {
        public LocationInfo()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {

            if (BindingContext != null)
            {
                // The as-cast gives null when the binding context lacks ISelectLocation, so no pin
                // is drawn.
                Facility facility = (BindingContext as Core.ISelectLocation)?.SelectedFacility;

                if (facility != null)
                {
                    
                    MyMap.Initialize(5);

                    // A missing street or name becomes an empty string for the pin's address or
                    // label.
                    var _Facility = new Pin
                    {
                        Address = facility?.Address?.Street ?? string.Empty,
                        Label = facility?.Name ?? string.Empty,
                        Position = new Position(facility.Coordinates.Lat.Value, facility.Coordinates.LongProperty.Value),
                    };
                    MyMap.MapView.Pins.Add(_Facility);
                }
            }

            // Base appearance handling runs only after the map setup and pin placement.
            base.OnAppearing();
        }
    }
}
