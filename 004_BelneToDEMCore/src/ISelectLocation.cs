/*
 * Holds the chosen Facility and takes a map Position for picking the selected item.
 */
using BelneTo.Rest.LocationAPI.DataContracts.Models;
using System.Threading.Tasks;

namespace BelneTo.DEM.Core
{
    public interface ISelectLocation
    {
        Facility SelectedFacility { get; set; }

        Task GetSelecteditemFromMap(Xamarin.Forms.Maps.Position position);
    }
}
