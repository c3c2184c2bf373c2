using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.ReferenceAPI.DataContracts.Models;
using System.Threading.Tasks;

namespace BelneTo.Rest.ReferenceAPI.Interface
{
    /// <summary>
    /// Handles reference API currencies requests
    /// </summary>
    public interface ICurrenciesManager
    {
        /// <summary>
        /// Gets a list of all currencies using the specified parameters.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="sorting">Parameters that orders results</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>CurrencyList object</returns>
        Task<CurrencyList> GetListAsync(ClientOperationContext operationContext, Sorting sorting, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Gets a list of all currencies using the specified parameters.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="sorting">Parameters that orders results</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>CurrencyList object</returns>
        CurrencyList GetList(ClientOperationContext operationContext, Sorting sorting, IncludeFields include, ExcludeFields trim);

    }
}
