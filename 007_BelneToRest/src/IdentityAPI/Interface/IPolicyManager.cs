/*
 * Declares how callers read PasswordRequirements from the identity API, awaited or direct. The
 * request has no parameter object, only the operation context and include and trim selections.
 */
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.IdentityAPI.DataContracts.Models;
using System.Threading.Tasks;

namespace BelneTo.Rest.IdentityAPI.Interface
{
	public interface IPolicyManager
	{
		Task<PasswordRequirements> GetPasswordRequirementsAsync(
				ClientOperationContext operationContext,
				IncludeFields include,
				ExcludeFields trim);

		PasswordRequirements GetPasswordRequirements(
				ClientOperationContext operationContext,
				IncludeFields include,
				ExcludeFields trim);
	}
}
