/*
 * Declares standing order operations: create, list, fetch one, cancel, set a nickname and skip,
 * each paired as an awaitable Task and a blocking call with matching parameters. The two reads
 * return StandingOrderList and StandingOrder, the four writes return CommandResult, and every call
 * receives the caller's ClientOperationContext first.
 */
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.PaymentAPI.Interface
{
    public interface IStandingOrdersManager
    {
        /// <summary>
        /// Create takes an InitiateStandingOrderCommand body and no URI parameters.
        /// </summary>
        Task<CommandResult> CreateAsync(ClientOperationContext operationContext, InitiateStandingOrderCommand standingOrderCreate);

        CommandResult Create(ClientOperationContext operationContext, InitiateStandingOrderCommand standingOrderCreate);

        /// <summary>
        /// Filters come from StandingOrdersGetListUriParams, alongside Paging, Sorting and
        /// include/trim field selectors.
        /// </summary>
        Task<StandingOrderList> GetListAsync(ClientOperationContext operationContext, StandingOrdersGetListUriParams standingOrdersGetListUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);

        StandingOrderList GetList(ClientOperationContext operationContext, StandingOrdersGetListUriParams standingOrdersGetListUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);

        Task<StandingOrder> GetAsync(ClientOperationContext operationContext, StandingOrdersGetUriParams standingOrdersGetUriParams, IncludeFields include, ExcludeFields trim);

        StandingOrder Get(ClientOperationContext operationContext, StandingOrdersGetUriParams standingOrdersGetUriParams, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Cancel and Skip take only their URI parameters, with no command body.
        /// </summary>
        Task<CommandResult> CancelAsync(ClientOperationContext operationContext, StandingOrdersCancelUriParams standingOrdersCancelUriParams);

        CommandResult Cancel(ClientOperationContext operationContext, StandingOrdersCancelUriParams standingOrdersCancelUriParams);

        /// <summary>
        /// SetNickname is the only standing order write that takes both URI parameters and a body,
        /// the SetStandingOrderNicknameCommand.
        /// </summary>
        Task<CommandResult> SetNicknameAsync(ClientOperationContext operationContext, StandingOrdersSetNicknameUriParams standingOrdersSetNicknameUriParams, SetStandingOrderNicknameCommand standingOrdersSetNickname);

        CommandResult SetNickname(ClientOperationContext operationContext, StandingOrdersSetNicknameUriParams standingOrdersSetNicknameUriParams, SetStandingOrderNicknameCommand standingOrdersSetNickname);

        Task<CommandResult> SkipAsync(ClientOperationContext operationContext, StandingOrdersSkipUriParams standingOrdersSkipUriParams);

        CommandResult Skip(ClientOperationContext operationContext, StandingOrdersSkipUriParams standingOrdersSkipUriParams);
    }
}
