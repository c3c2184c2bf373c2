/*
 * Hosts a street map inside a content view that Initialize builds once around the device's
 * location, and that two bindable properties then drive. Location comes from
 * UpdateCurrentLocationAsync, which writes the static CurrentLocation shared by every instance. It
 * takes the configured default when location permission is not granted; otherwise it takes the
 * last known fix, and keeps the previous value when there is none. Assigning BindablePins copies a
 * non-empty list onto the map's pins, and assigning Facility zooms to that facility and reduces
 * PinList to one pin for it. The Facility callback uses MapView without a null check, so
 * Initialize has to run before Facility is set.
 */
using BelneTo.DEM.Components.Controls;
using BelneTo.DEM.Core;
using BelneTo.Rest.LocationAPI.DataContracts.Models;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Maps;


namespace BelneTo.DEM.Components.Components
{
    public partial class MapComponent : ContentView
    {
        public static readonly BindableProperty BindablePinsProperty = BindableProperty.Create(
            nameof(BindablePinsProperty),
            typeof(List<Pin>),
            typeof(MapComponent),
            new List<Pin>(),
            BindingMode.TwoWay,
            propertyChanged: (b, o, n) =>
            {
                // Null or empty lists are ignored, so binding an empty list leaves the pins the
                // map already shows. The list is also skipped while MapView is still null, before
                // Initialize has built the map.
                var bindablePins = n as List<Pin>;
                if (bindablePins != null && bindablePins.Count > 0)
                {
                    var mapView = ((MapComponent)b).MapView;
                    if (mapView != null)
                    {
                        mapView.PinList = (List<Pin>)n;
                        // The map shows the new list's pins in place of the ones it had.
                        mapView.Pins.Clear();
                        foreach (var p in mapView.PinList)
                        {
                            mapView.Pins.Add(p);
                        }
                        // PinsChanged is raised only after Pins has been refilled, so handlers see
                        // the complete new set.
                        mapView.PinsChanged?.Invoke();
                    }
                }
            });

        public CustomMap MapView
        {
            get; set;
        }

        public List<Pin> BindablePins
        {
            get => (List<Pin>)GetValue(BindablePinsProperty);
            set => SetValue(BindablePinsProperty, value);
        }

        /// <summary>
        /// Set at the end of Initialize whether or not a map was created, so a second call never
        /// builds another map.
        /// </summary>
        private bool isInitialize = false;

        public MapComponent()
		{
			InitializeComponent();
        }

        /// <summary>
        /// Creates the map centred on the current location.
        /// </summary>
        /// <param name="dinstance">Radius in kilometers</param>
        public void Initialize(double dinstance = 5)
        {
            if (isInitialize) { return; }
            // The map below is centred on whatever the static CurrentLocation holds now and is
            // moved to the looked-up location once the lookup finishes.
            CenterOnCurrentLocation(dinstance);

            // When CurrentLocation is null no map is created, yet the component still counts as
            // initialised afterwards.
            if (CurrentLocation != null)
            {
                var spanPosition = new Position(CurrentLocation.Latitude,
                                                          CurrentLocation.Longitude);
                // The radius applies on each side of the centre, so the default of 5 km gives a
                // view about 10 km across.
                var spanDistance = Distance.FromKilometers(dinstance);

                MapView = new CustomMap(MapSpan.FromCenterAndRadius(spanPosition, spanDistance))
                {
                    MapType = MapType.Street,
                    HasScrollEnabled = true,
                    IsShowingUser = true,
                };

                MapStackLayout.Children.Add(MapView);
                // PinList is given the same list instance that BindablePins holds, not a copy of
                // it.
                MapView.PinList = BindablePins;
            }

            isInitialize = true;
        }

        public Facility Facility
        {
            get => (Facility)this.GetValue(FacilityProperty);
            set => this.SetValue(FacilityProperty, value);
        }

        public static BindableProperty FacilityProperty = BindableProperty.Create(
        nameof(Facility),
        typeof(Facility),
        typeof(Facility),
        default(Facility),
        BindingMode.Default,
        propertyChanged: (b, o, n) =>
        {
            // Kind is compared case-sensitively: exactly "Branch" or "branch-and-atm" gives a
            // SavedPin, while "branch" or "atm" gives Place. The map's PinList is emptied and then
            // holds only this facility's pin.
            Facility facility = (Facility)n;
            var mapComp = ((MapComponent)b).MapView;

            // Zooms to a 1 km radius around the facility, and reads the nullable Lat and
            // LongProperty values, so both must be set.
            mapComp.MoveToRegion(MapSpan.FromCenterAndRadius(new Position(facility.Coordinates.Lat.Value,
                                                                    facility.Coordinates.LongProperty.Value),
                                                                Distance.FromKilometers(1)));
            ((MapComponent)b).MapView.PinList.Clear();
            ((MapComponent)b).MapView.PinList.Add(new Pin
            {
                Address = facility.Address.Locality + ", " + facility.Address.Street + facility.Address.StreetNumber,
                Label = facility.Name,
                Position = new Position(facility.Coordinates.Lat.Value, facility.Coordinates.LongProperty.Value),
                Type = facility.Kind.Equals("Branch") || facility.Kind.Equals("branch-and-atm") ? PinType.SavedPin : PinType.Place
            });
        });

        /// <summary>
        /// Shared by every MapComponent, so one instance's lookup changes the centre that the next
        /// Initialize uses.
        /// </summary>
        public static Location CurrentLocation = new Location();

        /// <summary>
        /// Local location changed
        /// </summary>
        public async void GetCurrentLocation()
        {
            // Refreshes CurrentLocation only and does not move the map. Because the method is
            // async void, callers cannot await it or observe when it finishes.
            await UpdateCurrentLocationAsync();
        }

        /// <summary>
        /// Looks up the current location, then centres the map on it unless a facility is shown.
        /// </summary>
        private async void CenterOnCurrentLocation(double dinstance)
        {
            await UpdateCurrentLocationAsync();
            // The Facility == null check keeps a facility that was set while the lookup was
            // pending from being replaced by the current-location view.
            if (MapView != null && CurrentLocation != null && Facility == null)
            {
                MapView.MoveToRegion(MapSpan.FromCenterAndRadius(new Position(CurrentLocation.Latitude, CurrentLocation.Longitude),
                                                                 Distance.FromKilometers(dinstance)));
            }
        }

        private async Task UpdateCurrentLocationAsync()
        {
            // Only the permission status is checked here, and no permission request is made.
            var status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Location);
            if (status != PermissionStatus.Granted)
            {
                CurrentLocation = DEMApplication.Current.Config.DefaultMapLocation;
            }
            else
            {
                // A null fix keeps whatever CurrentLocation held before, such as the initial
                // Location or an earlier reading.
                CurrentLocation = await GetLastKnownLocationAsync() ?? CurrentLocation;
            }
        }

        /// <summary>
        /// Returns the platform's cached fix, or null when no fix is cached or when the lookup
        /// throws. Every exception is logged at Admin level and then swallowed.
        /// </summary>
        public async Task<Location> GetLastKnownLocationAsync()
        {
            IDebugService debug = DEMApplication.Current.Logger;
            try
            {
                var location = await Geolocation.GetLastKnownLocationAsync();
                return location;
            }
            catch (FeatureNotSupportedException fnsEx)
            {
                // Handle not supported on device exception
                debug.Log(ADebugLevel.Admin, nameof(MapComponent) + ".GetLastKnownLocationAsync", fnsEx);
            }
            catch (PermissionException pEx)
            {
                // Handle permission exception
                debug.Log(ADebugLevel.Admin, nameof(MapComponent) + ".GetLastKnownLocationAsync", pEx);
            }
            catch (System.Exception ex)
            {
                debug.Log(ADebugLevel.Admin, nameof(MapComponent) + ".GetLastKnownLocationAsync", ex);
            }
            return null;
        }
    }
}
