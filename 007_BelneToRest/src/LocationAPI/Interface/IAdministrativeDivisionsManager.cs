/*
 * Declares one paged, sorted listing of administrative divisions in awaitable and direct forms.
 * Both take the operation context and an AdministrativeDivisionsGetListUriParams, then Paging and
 * Sorting, then include and trim field selections, and return an AdministrativeDivisionList.
 */
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.LocationAPI.DataContracts.Models;
using BelneTo.Rest.LocationAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.LocationAPI.Interface
{
	public interface IAdministrativeDivisionsManager
	{
		Task<AdministrativeDivisionList> GetListAsync(
				ClientOperationContext operationContext,
				AdministrativeDivisionsGetListUriParams administrativeDivisionsGetListUriParams,
				Paging paging,
				Sorting sorting,
				IncludeFields include,
				ExcludeFields trim);

		AdministrativeDivisionList GetList(
				ClientOperationContext operationContext,
				AdministrativeDivisionsGetListUriParams administrativeDivisionsGetListUriParams,
				Paging paging,
				Sorting sorting,
				IncludeFields include,
				ExcludeFields trim);
	}
}
