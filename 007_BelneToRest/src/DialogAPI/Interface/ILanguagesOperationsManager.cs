using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.DialogAPI.DataContracts.Models;
using System.Threading.Tasks;

namespace BelneTo.Rest.DialogAPI.Interface
{
    /// <summary>
    /// Logic for Languages end-point
    /// </summary>
    public interface ILanguagesOperationsManager
    {
        /// <summary>
        /// Gets a list of Languages for a customer
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="paging">Paging of the response - number of items on the page and requested page</param>
        /// <param name="sorting">Sorting of the response</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns a list of Languages for a customer</returns>
        Task<Languages> GetListAsync(ClientOperationContext operationContext,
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
        /// <returns>Returns a list of Languages for a customer</returns>
        Languages GetList(ClientOperationContext operationContext,
                            Paging paging,
                            Sorting sorting,
                            IncludeFields include,
                            ExcludeFields trim);
    }
}
