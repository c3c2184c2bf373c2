using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.EntitlementsAPI.DataContracts.Models;
using BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BelneTo.Rest.EntitlementsAPI.Interface
{
    /// <summary>
    /// Entitlements mandate manager.
    /// </summary>
    public interface IMandatesManager
    {
        /// <summary>
        /// Gets the mandates asynchronous.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="mandatesGetListUriParams">The mandates table URI parameters.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        Task<List<Mandate>> GetListAsync(ClientOperationContext operationContext, MandatesGetListUriParams mandatesGetListUriParams, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Gets the mandates.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="mandatesGetListUriParams">The mandates table URI parameters.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        List<Mandate> GetList(ClientOperationContext operationContext, MandatesGetListUriParams mandatesGetListUriParams, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Gets the mandate asynchronous.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="mandatesGetUriParams">The mandates get URI parameters.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        Task<Mandate> GetAsync(ClientOperationContext operationContext, MandatesGetUriParams mandatesGetUriParams, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Gets the mandate.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="mandatesGetUriParams">The mandates get URI parameters.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        Mandate Get(ClientOperationContext operationContext, MandatesGetUriParams mandatesGetUriParams, IncludeFields include = null, ExcludeFields trim = null);
    }
}
