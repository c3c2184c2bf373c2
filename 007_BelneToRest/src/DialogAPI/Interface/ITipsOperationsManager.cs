using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.DialogAPI.DataContracts.Models;
using BelneTo.Rest.DialogAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.DialogAPI.Interface
{
    /// <summary>
    /// Logic for Tips end-point
    /// </summary>
    public interface ITipsOperationsManager
    {
        /// <summary>
        /// Gets list of all tips available in the system to be used in Tips block
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="paging">Paging of the response - number of items on the page and requested page</param>
        /// <param name="sorting">Sorting of the response</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns list oftips</returns>
        Task<Tips> GetListAsync(ClientOperationContext operationContext,
                                Paging paging,
                                Sorting sorting,
                                IncludeFields include,
                                ExcludeFields trim);

        /// <summary>
        /// Synchronous implementation of GetList method
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="paging">Paging of the response - number of items on the page and requested page</param>
        /// <param name="sorting">Sorting of the response</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns list oftips</returns>
        Tips GetList(ClientOperationContext operationContext,
                        Paging paging,
                        Sorting sorting,
                        IncludeFields include,
                        ExcludeFields trim);

        /// <summary>
        /// Gets information about a tip by ID
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="tipsGetUriParams">Get Tips URI parameters</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns information about a tip by Id</returns>
        Task<Tip> GetAsync(ClientOperationContext operationContext,
                            TipsGetUriParams tipsGetUriParams,
                            IncludeFields include,
                            ExcludeFields trim);

        /// <summary>
        /// Synchronous implementation of Get method
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="tipsGetUriParams">Get Tips URI parameters</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns information about a tip by Id</returns>
        Tip Get(ClientOperationContext operationContext,
                TipsGetUriParams tipsGetUriParams,
                IncludeFields include,
                ExcludeFields trim);
    }
}
