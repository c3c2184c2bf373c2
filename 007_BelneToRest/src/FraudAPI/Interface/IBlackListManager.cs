/*
 * Declares a blacklist check for the fraud API as a Task-returning method and a direct one with
 * the same parameters. Both take the operation context, a BlackListCheckUriParams and include and
 * trim field selections, and yield a BlacklistStatus.
 */
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.FraudAPI.DataContracts.Models;
using BelneTo.Rest.FraudAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.FraudAPI.Interface
{
	public interface IBlackListManager
	{
		Task<BlacklistStatus> CheckAsync(
				ClientOperationContext operationContext,
				BlackListCheckUriParams blackListCheckUriParams,
				IncludeFields include,
				ExcludeFields trim);

		BlacklistStatus Check(
				ClientOperationContext operationContext,
				BlackListCheckUriParams blackListCheckUriParams,
				IncludeFields include,
				ExcludeFields trim);
	}
}
