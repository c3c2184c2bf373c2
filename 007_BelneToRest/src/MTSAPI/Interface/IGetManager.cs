using System.Threading.Tasks;
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.MtsAPI.DataContracts.Models;
using BelneTo.Rest.MtsAPI.DataContracts.UriParams;

namespace BelneTo.Rest.MtsAPI.Interface
{
    /// <summary>
    /// Get manager interface.
    /// </summary>
    public interface IGetManager
    {
        /// <summary>
        /// Offers the asynchronous.
        /// </summary>
        /// <param name="operationContext">Operation context with client identification data</param>
        /// <param name="getOffersUriParams">The get offers URI parameters.</param>
        /// <param name="include">Defines model level fields which should be included in response.</param>
        /// <param name="trim">Defines model level fields which should be removed from response.</param>
        /// <returns>Returns an object with the result of the offers request, including the specification and the output.</returns>
        Task<Offers> OffersAsync(ClientOperationContext operationContext, GetOffersUriParams getOffersUriParams, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Offerses the specified operation context.
        /// </summary>
        /// <param name="operationContext">Operation context with client identification data</param>
        /// <param name="getOffersUriParams">The get offers URI parameters.</param>
        /// <param name="include">Defines model level fields which should be included in response.</param>
        /// <param name="trim">Defines model level fields which should be removed from response.</param>
        /// <returns>Returns an object with the result of the offers request, including the specification and the output.</returns>
        Offers Offers(ClientOperationContext operationContext, GetOffersUriParams getOffersUriParams, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Contracts the asynchronous.
        /// </summary>
        /// <param name="operationContext">Operation context with client identification data</param>
        /// <param name="getContractsUriParams">The get contracts URI parameters.</param>
        /// <param name="include">Defines model level fields which should be included in response.</param>
        /// <param name="trim">Defines model level fields which should be removed from response.</param>
        /// <returns>Returns an object with the result of the contracts request, including the specification and the output.</returns>
        Task<Contracts> ContractsAsync(ClientOperationContext operationContext, GetContractsUriParams getContractsUriParams, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Contractses the specified operation context.
        /// </summary>
        /// <param name="operationContext">Operation context with client identification data</param>
        /// <param name="getContractsUriParams">The get contracts URI parameters.</param>
        /// <param name="include">Defines model level fields which should be included in response.</param>
        /// <param name="trim">Defines model level fields which should be removed from response.</param>
        /// <returns>Returns an object with the result of the contracts request, including the specification and the output.</returns>
        Contracts Contracts(ClientOperationContext operationContext, GetContractsUriParams getContractsUriParams, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Configurations the value asynchronous.
        /// </summary>
        /// <param name="operationContext">Operation context with client identification data</param>
        /// <param name="getConfigurationValueUriParams">The get configuration value URI parameters.</param>
        /// <param name="include">Defines model level fields which should be included in response.</param>
        /// <param name="trim">Defines model level fields which should be removed from response.</param>
        /// <returns>Returns an object with the result of the check for configuration availability, including the specification and the output.</returns>
        Task<ConfigurationValue> ConfigurationValueAsync(ClientOperationContext operationContext, GetConfigurationValueUriParams getConfigurationValueUriParams, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Configurations the value.
        /// </summary>
        /// <param name="operationContext">Operation context with client identification data</param>
        /// <param name="getConfigurationValueUriParams">The get configuration value URI parameters.</param>
        /// <param name="include">Defines model level fields which should be included in response.</param>
        /// <param name="trim">Defines model level fields which should be removed from response.</param>
        /// <returns>Returns an object with the result of the check for configuration availability, including the specification and the output.</returns>
        ConfigurationValue ConfigurationValue(ClientOperationContext operationContext, GetConfigurationValueUriParams getConfigurationValueUriParams, IncludeFields include, ExcludeFields trim);
    }
}
