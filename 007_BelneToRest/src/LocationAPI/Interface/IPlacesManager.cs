/*
 * Declares one place listing in awaitable and direct forms. Each takes the operation context, a
 * PlacesGetListUriParams, Paging, Sorting and include and trim selections, in that order, and
 * returns a PlaceList.
 */
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.LocationAPI.DataContracts.Models;
using BelneTo.Rest.LocationAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.LocationAPI.Interface
{
	public interface IPlacesManager
	{
		Task<PlaceList> GetListAsync(
				ClientOperationContext operationContext,
				PlacesGetListUriParams placesGetListUriParams,
				Paging paging,
				Sorting sorting,
				IncludeFields include,
				ExcludeFields trim);

		PlaceList GetList(
				ClientOperationContext operationContext,
				PlacesGetListUriParams placesGetListUriParams,
				Paging paging,
				Sorting sorting,
				IncludeFields include,
				ExcludeFields trim);
	}
}
