/*
 * Sets up the facility list source with a new facility list query and the Facilities type,
 * fetching everything in one page sorted by address.
 */
using BelneTo.DEM.Core;
using BelneTo.Rest.LocationAPI.DataContracts.Models;
using BelneTo.Rest.LocationAPI.DataContracts.UriParams;

using Xamarin.Forms;

namespace BelneTo.DEM.Foundation.Usecases.Location
{
    public class FacilityDataOptions : DataSourceOptions<Facility, FacilitiesGetListUriParams>
    {
        public FacilityDataOptions() : base(new FacilitiesGetListUriParams(), typeof(Facilities))
        {
            // int.MaxValue as the page size asks for all facilities in a single page.
            PageSize = int.MaxValue;
            SortBy = "address";
        }
    }
}
