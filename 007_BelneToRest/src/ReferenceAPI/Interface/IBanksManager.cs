using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.ReferenceAPI.DataContracts.Models;
using BelneTo.Rest.ReferenceAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.ReferenceAPI.Interface
{
    /// <summary>
    /// Handles reference API banks requests
    /// </summary>
    public interface IBanksManager
    {
        /// <summary>
        /// Gets a list of all banks using the specified parameters.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="banksGetListUriParams">Parameters used to filter the banks list</param>
        /// <param name="paging">Parameters that controls pagination</param>
        /// <param name="sorting">Parameters that orders results</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>BankList object</returns>
        Task<BankList> GetListAsync(ClientOperationContext operationContext, BanksGetListUriParams banksGetListUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Gets a list of all banks using the specified parameters.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="banksGetListUriParams">Parameters used to filter the banks list</param>
        /// <param name="paging">Parameters that controls pagination</param>
        /// <param name="sorting">Parameters that orders results</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>BankList object</returns>
        BankList GetList(ClientOperationContext operationContext, BanksGetListUriParams banksGetListUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);

    }
}
