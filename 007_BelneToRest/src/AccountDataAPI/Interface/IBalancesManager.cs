/*
 * Declares how balances are read: a list of Balance contracts chosen by BalancesGetListUriParams,
 * with include/trim field selection, offered as an awaitable method and a blocking twin with
 * identical parameters.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.UriParams;
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;

namespace BelneTo.Rest.AccountDataAPI.Interface
{
    public interface IBalancesManager
    {
        Task<List<Balance>> GetListAsync (ClientOperationContext operationContext, BalancesGetListUriParams balancesGetListUriParams, IncludeFields include, ExcludeFields trim);
  
        List<Balance> GetList (ClientOperationContext operationContext, BalancesGetListUriParams balancesGetListUriParams, IncludeFields include, ExcludeFields trim);
    }
}
