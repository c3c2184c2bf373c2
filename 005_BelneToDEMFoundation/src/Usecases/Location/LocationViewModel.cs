/*
 * Lists facilities, shows them as map pins, and handles the detail, call, mail and search actions.
 * StartAsync requests branches and ATMs. ExecuteDataSourceAsync serves facilities cached in
 * application state unless a place code is searched; otherwise it queries the facilities endpoint
 * through the base list data source. Search text is debounced before it reloads the list as a
 * place code. Picking a list item or a map position sets SelectedFacility, starts a distance
 * calculation and navigates to "LocationInfo".
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.Rest.LocationAPI.DataContracts.Models;
using BelneTo.Rest.LocationAPI.DataContracts.UriParams;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.PlatformConfiguration;

namespace BelneTo.DEM.Foundation.Usecases.Location
{
    public class LocationViewModel : PageListViewModel<Facility, FacilityDataOptions>, ISelectLocation
    {
        public Command TappedOnListItemCommand { get; protected set; }
        public Command MailCommand { get; protected set; }
        public Command CallComand { get; protected set; }
        public Command TappedOnIconSearchCommand { get; protected set; }

        protected override string PageTitleKey => "foundation_locations";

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

        protected bool isVisibleSearchBox;
        protected string searchText;
        /// <summary>
        /// When true, a search runs even if the text is unchanged and skips the debounce delay;
        /// GetLocationsAsync resets it to false.
        /// </summary>
        protected bool forceApplySearch;
        public string SearchText
        {
            get
            {
                return this.searchText;
            }
            set
            {
                this.SetSearchText(value);
            }
        }

        /// <summary>
        /// A reload only happens if SetProperty reports a change or a forced search is pending, so
        /// assigning the same text again does nothing.
        /// </summary>
        protected virtual void SetSearchText(string value)
        {
            if (this.SetProperty(ref this.searchText, value) || this.forceApplySearch)
            {
                this.ApplySearch();
            }
        }

        protected virtual void ApplySearch()
        {
            // Debounce on a thread-pool task. For example, if "a" then "ab" are typed within 500
            // ms, the first task sees "ab" != "a" and stops, and only the second one loads.
            Task.Run(async () =>
            {
                var st = searchText;

                if (!forceApplySearch)
                    await Task.Delay(500);

                if (st == searchText)
                {
                    await GetLocationsAsync();
                }
            });
        }

        protected virtual async Task<bool> GetLocationsAsync(string sortBy = "", string sortOrder = "")
        {
            forceApplySearch = false;
            FacilityDataOptions options = this.SetSearchCriteria();
            // The default criteria are never null, but an override can cancel the load by
            // returning null.
            if (options == null)
            {
                return false;
            }

            if (!string.IsNullOrWhiteSpace(sortBy))
            {
                options.SortBy = sortBy;
            }

            if (!string.IsNullOrWhiteSpace(sortOrder))
            {
                options.SortOrder = sortOrder;
            }

            // Clearing is marshalled to the main thread because this method can run on the thread
            // pool from ApplySearch; the clear is only queued, not awaited.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                this.CollectionData?.Clear();
            });

            await Task.Yield();

            return await this.ExecuteDataSourceAsync(options);
        }

        protected virtual FacilityDataOptions SetSearchCriteria()
        {
            FacilityDataOptions options = new FacilityDataOptions();
            // Whitespace-only text leaves PlaceCode unset, which lets ExecuteDataSourceAsync fall
            // back to cached facilities.
            if (!string.IsNullOrWhiteSpace(this.SearchText))
            {
                options.Request.PlaceCode = this.SearchText;
            }
            return options;
        }


        public bool IsVisibleSearchBox
        {
            get
            {
                return isVisibleSearchBox;
            }
            set
            {
                SetProperty(ref isVisibleSearchBox, value);
            }
        }

        public LocationViewModel()
        {

            // Items come from the "Items" property of the response of the "v1/location/facilities"
            // endpoint.
            DataSource = new ListDataSource<Facility, FacilityDataOptions, FacilitiesGetListUriParams>(App.ResolveService<IApiClient>(), "v1/location/facilities")
            {
                ResultPropertyName = "Items"
            };
            Transform = TransformFacility;
            PageSubtitle = this.App.Config.FactoryConfig_Bank_Name;
            SetSubPageTitles("foundation_locaton_details", App.Config.FactoryConfig_Bank_Name);
        }
        /// <summary>
        /// Adds the location icon under the "Icon" key and returns the same data object.
        /// </summary>
        public virtual DataObject<Facility> TransformFacility(DataObject<Facility> data)
        {
            data["Icon"] = AllIcons.Location;
            return data;
        }

        /// <summary>
        /// This is async void, so callers cannot await it and DistanceM may update after
        /// navigation. Any failure is logged and leaves DistanceM unchanged, for example a null
        /// SelectedFacility or missing coordinates. For instance, a distance of 3.14159 becomes
        /// "3.14 km".
        /// </summary>
        public virtual async void GetDistance()
        {
            try
            {
                var location = await Geolocation.GetLastKnownLocationAsync();

                var locationTo = new Xamarin.Essentials.Location(SelectedFacility.Coordinates.Lat.Value, SelectedFacility.Coordinates.LongProperty.Value);
                double dis = Xamarin.Essentials.Location.CalculateDistance(location, locationTo, DistanceUnits.Kilometers);
                DistanceM = Math.Round(dis, 2) + " km";
            }
            catch (Exception ex)
            {
                this.App.Logger.Log(ADebugLevel.Error, "GetDistance", ex);
            }
        }


        protected override void InitiateCommands()
        {
            TappedOnListItemCommand = this.CreateAsyncCommand((arg) => this.TappedOnListItem(arg as ItemTappedEventArgs));
            MailCommand = this.CreateDelegateCommand(TappedOnMailCommand);
            // The tap argument is ignored; calling and mailing always use SelectedFacility.
            CallComand = this.CreateDelegateCommand<ItemTappedEventArgs>((arg) => TappedCallCommand(arg));
            TappedOnIconSearchCommand = new Command(TappedOnIconSearch);
            base.InitiateCommands();
        }


        public virtual async Task TappedOnListItem(ItemTappedEventArgs arg)
        {

            var item = (DataObject<Facility>)(arg?.Item);
            var facility = item.Value;
            // An empty availability list gets one blank entry, so it always has at least one row.
            if (facility.Availability.Count() == 0)
            {
                facility.Availability.Add(new Availability() { Hours = "", Period = "" });
            }
            SelectedFacility = facility;

            // Not awaited, so navigation does not wait for the distance.
            GetDistance();
            await NavigationService.NavigateToAsync(this, "LocationInfo");
        }

        public virtual async Task GetSelecteditemFromMap(Position position)
        {
            // A match means latitude and longitude are equal after rounding to two decimals. For
            // example, 52.3712/4.8952 and 52.3749/4.8998 both round to 52.37/4.90. Items without
            // coordinates are skipped.
            foreach (DataObject<Facility> item in CollectionData)
            {
                if (item.Value?.Coordinates == null || !item.Value.Coordinates.Lat.HasValue || !item.Value.Coordinates.LongProperty.HasValue)
                {
                    continue;
                }

                if (Math.Round(item.Value.Coordinates.Lat.Value, 2) == Math.Round(position.Latitude, 2) && Math.Round(item.Value.Coordinates.LongProperty.Value, 2) == Math.Round(position.Longitude, 2))
                {

                    var facility = item.Value;
                    if (facility.Availability.Count() == 0)
                    {
                        facility.Availability.Add(new Availability() { Hours = "", Period = "" });
                    }
                    SelectedFacility = item.Value;
                }

            }
            // If several items match, the last one wins. If none match, the previous
            // SelectedFacility stays, and navigation still happens.
            GetDistance();
            await NavigationService.NavigateToAsync(this, "LocationInfo");

        }

        public virtual async Task<bool> TappedCallCommand(ItemTappedEventArgs args)
        {
            // OpenDeviceUri receives a "tel:" URI built from the selected facility's phone number.
            OpenDeviceUri(new Uri("tel:" + SelectedFacility.PhoneNumber));
            return await Task.FromResult(true);
        }



        public virtual async Task<bool> TappedOnMailCommand()
        {
            OpenDeviceUri(new Uri("mailto:" + SelectedFacility.Email));
            return await Task.FromResult(true);
        }

        /// <summary>
        /// Skips the base initialization entirely; the data is loaded in StartAsync.
        /// </summary>
        public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            return Task.FromResult(true);
        }


        public virtual void TappedOnIconSearch()
        {
            IsVisibleSearchBox = !IsVisibleSearchBox;
        }

        protected List<Pin> _pinList = new List<Pin>();
        public List<Pin> PinList
        {
            get { return _pinList; }
            set { SetProperty(ref _pinList, value); }
        }
        /// <summary>
        /// A new list is built and assigned, so PinList raises a change for the whole collection.
        /// </summary>
        public virtual void LoadPinList()
        {
            List<Pin> list = new List<Pin>();
            foreach (DataObject<Facility> item in this.CollectionData)
            {
                if (item == null || item.Value == null)
                {
                    continue;
                }
                if (item.Value.Address == null)
                {
                    // A missing address is replaced on the facility itself with unknown-value
                    // placeholders, so the list and the detail view see them too.
                    item.Value.Address = new Address { Street = Global.GetUnknowValue(), StreetNumber = Global.GetUnknowValue() };
                }
                list.Add(new Pin()
                {
                    Label = item.Value.Name ?? Global.GetUnknowValue(),
                    Address = item.Value.Address.Street + " " + item.Value.Address.StreetNumber,
                    Position = new Position(item.Value.Coordinates.Lat.Value, item.Value.Coordinates.LongProperty.Value),
                });
            }
            this.PinList = list;
        }

        public override async Task<bool> StartAsync()
        {
            FacilityDataOptions options = new FacilityDataOptions();
            // No place code is set here, so when cached facilities exist, they are shown and this
            // kinds filter does not apply.
            options.Request.Kinds = new List<string> { "BRANCH", "ATM" };

            return await ExecuteDataSourceAsync(options);
        }

        /// <summary>
        /// Facilities already held in application state are shown while no place is searched for;
        /// a search asks the server.
        /// </summary>
        public override async Task<bool> ExecuteDataSourceAsync(FacilityDataOptions options)
        {
            // On the cached path, every option except PlaceCode is ignored, including Kinds,
            // SortBy and SortOrder.
            Facilities facilities = this.App.ResolveService<Core.IApplicationState>()?.GetData<Facilities>();
            List<Facility> itmes = facilities?.Items;
            if (itmes == null || options.Request.PlaceCode != null)
            {
                return await base.ExecuteDataSourceAsync(options);
            }
            this.SetDataSourceOutput(facilities.Items.Count.ToString(), false, itmes);
            return true;
        }

        public Action OnExecuteDataSourceCallBack;
        protected override void OnExecuteDataSource()
        {
            // Pins are rebuilt before the base handling and the callback, so the callback sees the
            // current PinList.
            LoadPinList();
            base.OnExecuteDataSource();
            this.OnExecuteDataSourceCallBack?.Invoke();
        }
    }

}
