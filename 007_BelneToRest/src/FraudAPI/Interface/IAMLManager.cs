/*
 * Declares an AML check for the fraud API in awaitable and direct forms. Both take the caller's
 * ClientOperationContext, an AMLCheckUriParams and include and trim field selections, and yield an
 * AmlStatus.
 */
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.FraudAPI.DataContracts.Models;
using BelneTo.Rest.FraudAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.FraudAPI.Interface
{
	public interface IAMLManager
	{
		Task<AmlStatus> CheckAsync(
				ClientOperationContext operationContext,
				AMLCheckUriParams aMLCheckUriParams,
				IncludeFields include,
				ExcludeFields trim);

		AmlStatus Check(
				ClientOperationContext operationContext,
				AMLCheckUriParams aMLCheckUriParams,
				IncludeFields include,
				ExcludeFields trim);
	}
}
