/*
 * Declares reads of location classifications, a full list and a single item, each awaited or
 * direct. The list call takes no parameter object, paging or sorting, only the context and field
 * selections. The single read adds a ClassificationsGetUriParams.
 */
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using System.Threading.Tasks;

namespace BelneTo.Rest.LocationAPI.Interface
{
	public interface IClassificationsManager
	{
		Task<ClassificationList> GetListAsync(
				ClientOperationContext operationContext,
				IncludeFields include,
				ExcludeFields trim);

		ClassificationList GetList(
				ClientOperationContext operationContext,
				IncludeFields include,
				ExcludeFields trim);

		Task<Classification> GetAsync(
				ClientOperationContext operationContext,
				ClassificationsGetUriParams classificationsGetUriParams,
				IncludeFields include,
				ExcludeFields trim);

		Classification Get(
				ClientOperationContext operationContext,
				ClassificationsGetUriParams classificationsGetUriParams,
				IncludeFields include,
				ExcludeFields trim);
	}
}
