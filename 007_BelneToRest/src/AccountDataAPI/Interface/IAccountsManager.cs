/*
 * Declares the account operations of the account-data API: listing accounts, an availability check
 * and a nickname change. Each operation comes as an awaitable Async method and a blocking twin
 * with identical parameters, and every call starts with the caller's ClientOperationContext. The
 * two reads take IncludeFields and an ExcludeFields named trim for field selection; the nickname
 * change instead takes a ChangeAccountNicknameCommand body and returns a CommandResult.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.UriParams;
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;

namespace BelneTo.Rest.AccountDataAPI.Interface
{
    public interface IAccountsManager
    {
        Task<List<Account>> GetListAsync (ClientOperationContext operationContext, AccountsGetListUriParams accountsGetListUriParams, IncludeFields include, ExcludeFields trim);
  
        List<Account> GetList (ClientOperationContext operationContext, AccountsGetListUriParams accountsGetListUriParams, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Returns EmptyResult instead of data, yet still accepts include and trim like the list
        /// read.
        /// </summary>
        Task<EmptyResult> CheckAvailabilityAsync (ClientOperationContext operationContext, AccountsCheckAvailabilityUriParams accountsCheckAvailabilityUriParams, IncludeFields include, ExcludeFields trim);
  
        EmptyResult CheckAvailability (ClientOperationContext operationContext, AccountsCheckAvailabilityUriParams accountsCheckAvailabilityUriParams, IncludeFields include, ExcludeFields trim);

        Task<CommandResult> ChangeNicknameAsync (ClientOperationContext operationContext, AccountsChangeNicknameUriParams accountsChangeNicknameUriParams, ChangeAccountNicknameCommand accountsChangeNickname);
  
        CommandResult ChangeNickname (ClientOperationContext operationContext, AccountsChangeNicknameUriParams accountsChangeNicknameUriParams, ChangeAccountNicknameCommand accountsChangeNickname);
    }
}
