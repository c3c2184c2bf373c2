/*
 * Declares facility reads for the location API, a filtered list and a single facility, each as a
 * Task-returning method and a direct one with matching parameters. All four methods take the
 * operation context first and the include and trim selections last.
 */
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.LocationAPI.DataContracts.Models;
using BelneTo.Rest.LocationAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.LocationAPI.Interface
{
	public interface IFacilitiesOperationsManager
	{
		/// <summary>
		/// The list returns the Facilities type rather than a list-named type, and it adds Paging
		/// and Sorting after the filter parameters.
		/// </summary>
		Task<Facilities> GetListAsync(
				ClientOperationContext operationContext,
				FacilitiesGetListUriParams facilitiesGetListUriParams,
				Paging paging,
				Sorting sorting,
				IncludeFields include,
				ExcludeFields trim);

		Facilities GetList(
				ClientOperationContext operationContext,
				FacilitiesGetListUriParams facilitiesGetListUriParams,
				Paging paging,
				Sorting sorting,
				IncludeFields include,
				ExcludeFields trim);

		Task<Facility> GetAsync(
				ClientOperationContext operationContext,
				FacilitiesGetUriParams facilitiesGetUriParams,
				IncludeFields include,
				ExcludeFields trim);

		Facility Get(
				ClientOperationContext operationContext,
				FacilitiesGetUriParams facilitiesGetUriParams,
				IncludeFields include,
				ExcludeFields trim);
	}
}
