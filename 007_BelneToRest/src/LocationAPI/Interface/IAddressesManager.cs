/*
 * Declares address validation for the location API, awaited or direct. The caller passes the
 * operation context, an AddressesValidateUriParams and include and trim selections, and gets back
 * a ValidatedAddress rather than a command result.
 */
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.LocationAPI.DataContracts.Models;
using BelneTo.Rest.LocationAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.LocationAPI.Interface
{
	public interface IAddressesManager
	{
		Task<ValidatedAddress> ValidateAsync(
				ClientOperationContext operationContext,
				AddressesValidateUriParams addressesValidateUriParams,
				IncludeFields include,
				ExcludeFields trim);

		ValidatedAddress Validate(
				ClientOperationContext operationContext,
				AddressesValidateUriParams addressesValidateUriParams,
				IncludeFields include,
				ExcludeFields trim);
	}
}
