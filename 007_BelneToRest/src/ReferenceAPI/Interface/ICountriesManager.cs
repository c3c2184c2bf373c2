using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.ReferenceAPI.DataContracts.Models;
using System.Threading.Tasks;

namespace BelneTo.Rest.ReferenceAPI.Interface
{
    /// <summary>
    /// Handles reference API countries requests
    /// </summary>
    public interface ICountriesManager
    {
        /// <summary>
        /// Gets a list of all countries using the specified parameters.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="sorting">Parameters that orders results</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>CountryList object</returns>
        Task<CountryList> GetListAsync(ClientOperationContext operationContext, Sorting sorting, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Gets a list of all countries using the specified parameters.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="sorting">Parameters that orders results</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>CountryList object</returns>
        CountryList GetList(ClientOperationContext operationContext, Sorting sorting, IncludeFields include, ExcludeFields trim);

    }
}
