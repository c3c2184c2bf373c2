/*
 * Loads bank branches and ATMs and finds the ATM nearest the device for a map widget.
 * LoadCollectionDataAsync reuses facilities held in the application state, or fetches them from
 * the location API and stores them there, and returns them as the widget's collection. It then
 * ranks ATMs by distance from the last known location to fill Address, Dinstance,
 * MinimalDinstanceValue and PinList. OnLoadAsync hands MinimalDinstanceValue and PinList to the
 * view on the main thread. GetSelecteditemFromMap matches a tapped map position against the
 * collection and opens the facility's info page with its distance.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.ViewModels;
using System.Collections.Generic;
using BelneTo.Rest.LocationAPI.DataContracts.Models;
using BelneTo.DEM.Foundation.Usecases.Location;
using BelneTo.Rest.LocationAPI.DataContracts.UriParams;

namespace BelneTo.DEM.Foundation.Widgets.MapViewWidget
{
    /// <summary>
    /// Represents view model of MapView widget.
    /// </summary>
    public class MapViewWidgetViewModel : WidgetViewModel<MapViewWidgetView, Facility>, ISelectLocation
    {
        #region Properties
        /// <summary>
        /// Gets a widget view type.
        /// </summary>
        public override ViewType WidgetType => ViewType.MapView;

        #endregion

        /// <summary>
        /// Inits a new instance of <see cref="MapViewWidgetViewModel" /> class.
        /// </summary>
        public MapViewWidgetViewModel()
        {
            IsCollectionData = true;
        }

        #region Public Commands
        /// <summary>
        /// Gets a asynchronous command.
        /// </summary>
        public Command GotoLocationCommand { get; protected set; }
        #endregion

        #region Overrides 
        /// <summary>
        /// Initiates the commands.
        /// </summary>
        protected override void InitiateCommands()
        {
            // The command is assigned before base.InitiateCommands runs.
            GotoLocationCommand = CreateDelegateCommand<object>(GotoLocation);

            base.InitiateCommands();
        }
        #endregion

        #region Action 
        /// <summary>
        /// Action for ocation tap
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        protected virtual async Task GotoLocation(object arg)
        {
            // Navigates by view model name rather than by type.
            await App.Navigation.NavigateToAsync("LocationViewModel");
        }
        #endregion

        /// <summary>
        /// Pins for up to five nearest ATMs, in ascending distance order.
        /// </summary>
        public List<Pin> PinList
        {
            get => GetValue<List<Pin>>();
            set => SetValue(value);
        }
        /// <summary>
        /// Nearest ATM's name followed by its formatted address; a null address leaves just the
        /// name and a trailing space.
        /// </summary>
        public string Address
        {
            get => GetValue<string>();
            set => SetValue(value);
        }

        public Facility SelectedFacility
        {
            get => GetValue<Facility>();
            set => SetValue(value);
        }

        /// <summary>
        /// Nearest ATM distance in kilometres, padded upward after loading before being passed to
        /// the view's DispalyMap.
        /// </summary>
        public double MinimalDinstanceValue
        {
            get => GetValue<double>();
            set => SetValue(value);
        }

        /// <summary>
        /// Unpadded nearest distance as text, rounded to two decimals.
        /// </summary>
        public string Dinstance
        {
            get => GetValue<string>();
            set => SetValue(value);
        }

        public bool HasError
        {
            get => GetValue<bool>();
            set => SetValue(value);
        }

        #region Overrides
        protected override async Task<RangedObservableCollection<DataObject<Facility>>> LoadCollectionDataAsync()
        {
            var output = new RangedObservableCollection<DataObject<Facility>>();

            // Cleared on every load so an earlier failure does not stay flagged.
            HasError = false;

            // Get current location
            Location location = null;

            var data = new FacilitiesGetListUriParams
            {
                Kinds = new List<string> { "BRANCH", "ATM" },

            };

            if (location != null)
            {
                data.Lat = Convert.ToDecimal(location.Latitude);
                data.LongProperty = location.Longitude;
                data.Radius = 10;
            }

            // Cached facilities skip the network call; the API is asked only when the application
            // state holds none.
            var facilities = App.ResolveService<IApplicationState>()?.GetData<Facilities>();

            if (facilities == null)
            {
                var client = App.ResolveService<IApiClient>();

                // One page of int.MaxValue items requests every facility at once, sorted by
                // address.
                var vm = new RequestData<FacilitiesGetListUriParams>("v1/location/facilities", data, new Rest.Common.DataContracts.Paging { PageSize = int.MaxValue, PageNumber = 1 }, new Rest.Common.DataContracts.Sorting { SortBy = "address" })
                {
                    Refresh = true
                };

                var result = await client.GetAsync<Facilities, FacilitiesGetListUriParams>(vm);

                // With no data, facilities stays null and an empty collection is returned without
                // setting HasError.
                if (result.HasData())
                {
                    facilities = result.Data;
                    // Stores the result so later loads take the cached path.
                    App.ResolveService<IApplicationState>()?.SetDataAsync(result.Data);
                }
            }

            if (facilities != null)
            {
                try
                {
                    // The collection is built before any location work, so a failure in the
                    // distance steps still returns every facility.
                    output = facilities
                                .Items.ToRangedObservableDataCollection();

                    location = await Geolocation.GetLastKnownLocationAsync();

                    var distances = new List<KeyValuePair<Facility, double>>();

                    // Only ATMs are ranked (kind compared case-insensitively), and only those with
                    // both latitude and longitude.
                    foreach (Facility item in facilities.Items.Where(i => !string.IsNullOrWhiteSpace(i.Kind) && i.Kind.ToLower() == "atm" && i.Coordinates != null && i.Coordinates.Lat.HasValue && i.Coordinates.LongProperty.HasValue))
                    {
                        var dis = CalculateDistance(location, new Location(item.Coordinates.Lat.Value, item.Coordinates.LongProperty.Value));
                        distances.Add(new KeyValuePair<Facility, double>(item, dis));
                    }

                    // Distances of zero are dropped, which also removes any pair where
                    // CalculateDistance failed and returned 0.
                    var sorted = distances.Where(t => t.Value > 0).OrderBy(t => t.Value);

                    if (sorted.Any())
                    {
                        var min = sorted.FirstOrDefault();

                        Address = min.Key.Name + " " + min.Key.Address?.Formatted;
                        MinimalDinstanceValue = min.Value;
                        // For example a nearest distance of 3.14159 km shows as "3.14 km".
                        Dinstance = $"{Math.Round(min.Value, 2)} km";

                        // Pads by magnitude: 3.2 becomes 4.2, 45 becomes 55, 450 becomes 550; 1000
                        // or more is left unchanged.
                        if (MinimalDinstanceValue < 10)
                        {
                            MinimalDinstanceValue = MinimalDinstanceValue + 1;
                        }
                        else if (MinimalDinstanceValue < 100)
                        {
                            MinimalDinstanceValue = MinimalDinstanceValue + 10;
                        }
                        else if (MinimalDinstanceValue < 1000)
                        {
                            MinimalDinstanceValue = MinimalDinstanceValue + 100;
                        }

                        // Coordinate values are safe to read here because the ranking filter
                        // already required both.
                        PinList = sorted.Take(5).Select(f =>
                            new Pin()
                            {
                                Label = f.Key.Name,
                                Position = new Position(f.Key.Coordinates.Lat.Value, f.Key.Coordinates.LongProperty.Value)
                            }).ToList();
                    }
                }
                catch (Exception ex)
                {
                    // The collection built above is still returned alongside the error flag.
                    HasError = true;
                    App.Logger.Log(ADebugLevel.Error, nameof(LoadCollectionDataAsync), ex);
                }
            }

            return output;
        }

        /// <summary>
        /// distance b/w to locations.
        /// </summary>
        /// <param name="locationFrom"></param>
        /// <param name="locationTo"></param>
        /// <returns></returns>
        protected virtual double CalculateDistance(Location locationFrom, Location locationTo)
        {
            try
            {
                // Any exception from the distance call yields 0, which callers treat as no usable
                // distance.
                return Location.CalculateDistance(locationFrom, locationTo, DistanceUnits.Kilometers);
            }
            catch
            {
                return 0;
            }
        }

        protected override Task OnLoadAsync()
        {
            // Reads MinimalDinstanceValue and PinList when the queued action runs on the main
            // thread, not when OnLoadAsync is called.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                if (GetView() is MapViewWidgetView _View)
                {
                    _View.DispalyMap(MinimalDinstanceValue, PinList);
                }
            });

            return base.OnLoadAsync();
        }

        protected virtual async Task<string> GetDistance(Facility item)
        {
            if (item == null)
            {
                // A null facility gives an empty distance text.
                return string.Empty;
            }

            try
            {
                // Get current location
                var location = await Geolocation.GetLastKnownLocationAsync();

                // Missing coordinates throw here and fall into the catch, producing an empty
                // string.
                var dis = CalculateDistance(location, new Location(item.Coordinates.Lat.Value, item.Coordinates.LongProperty.Value));

                return $"{Math.Round(dis, 2)} km";
            }
            catch
            {
                return string.Empty;
            }
        }

        public virtual async Task GetSelecteditemFromMap(Position position)
        {
            var navigationParameters = new LocationInfoNavigationParameters();

            // No loop exit on a match, so when several facilities match the last one wins; with no
            // match SelectedFacility keeps its previous value.
            foreach (DataObject<Facility> item in CollectionData)
            {
                if (item.Value?.Coordinates == null || !item.Value.Coordinates.Lat.HasValue || !item.Value.Coordinates.LongProperty.HasValue)
                {
                    continue;
                }

                // Compares coordinates rounded to two decimals: 50.0612 and 50.0649 both round to
                // 50.06 and match, while 50.0651 rounds to 50.07 and does not.
                if (Math.Round(item.Value.Coordinates.Lat.Value,2) == Math.Round(position.Latitude,2)
                    && Math.Round(item.Value.Coordinates.LongProperty.Value, 2) == Math.Round(position.Longitude,2))
                {
                    // Guarantees the selected facility carries at least one Availability entry,
                    // adding a blank one when the list is empty.
                    if (item.Value.Availability.Count() == 0)
                    {
                        item.Value.Availability.Add(new Availability { Hours = "", Period = "" });
                    }
                    SelectedFacility = item.Value;
                }
            }

            navigationParameters.Facility = SelectedFacility;
            // Distance is measured from the device's last known location, or is empty if that
            // fails or no facility is selected.
            navigationParameters.Distance = await GetDistance(SelectedFacility);

            await NavigationService.NavigateToAsync<LocationInfoViewModel>(navigationParameters);

            return;

        }
        #endregion
    }
}
