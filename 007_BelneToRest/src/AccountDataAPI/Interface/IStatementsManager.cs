/*
 * Declares statement reads: a list of Statement headers selected by StatementsGetListUriParams, or
 * a single statement picked by StatementsGetUriParams. Both come as an awaitable method and a
 * blocking twin with the same parameters, each led by the ClientOperationContext and followed by
 * include/trim field selection.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.UriParams;
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;

namespace BelneTo.Rest.AccountDataAPI.Interface
{
    public interface IStatementsManager
    {
        Task<List<Statement>> GetListAsync (ClientOperationContext operationContext, StatementsGetListUriParams statementsGetListUriParams, IncludeFields include, ExcludeFields trim);
  
        List<Statement> GetList (ClientOperationContext operationContext, StatementsGetListUriParams statementsGetListUriParams, IncludeFields include, ExcludeFields trim);

        Task<Statement> GetAsync (ClientOperationContext operationContext, StatementsGetUriParams statementsGetUriParams, IncludeFields include, ExcludeFields trim);
  
        Statement Get (ClientOperationContext operationContext, StatementsGetUriParams statementsGetUriParams, IncludeFields include, ExcludeFields trim);
    }
}
