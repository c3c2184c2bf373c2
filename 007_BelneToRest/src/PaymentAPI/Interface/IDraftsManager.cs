/*
 * Declares draft operations, each in an awaitable Task form and a blocking form with identical
 * parameters. Reads return the data contracts DraftList and Draft, while writes return a
 * CommandResult, and every call receives the caller's ClientOperationContext first.
 */
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.PaymentAPI.Interface
{
    public interface IDraftsManager
    {
        /// <summary>
        /// The list query combines DraftsGetListUriParams filters with Paging, Sorting,
        /// IncludeFields and ExcludeFields, the same types the other list managers take.
        /// </summary>
        Task<DraftList> GetListAsync(ClientOperationContext operationContext, DraftsGetListUriParams draftsGetListUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);

        DraftList GetList(ClientOperationContext operationContext, DraftsGetListUriParams draftsGetListUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);

        Task<CommandResult> CreateAsync(ClientOperationContext operationContext, CreateDraftCommand draftsCreate);

        CommandResult Create(ClientOperationContext operationContext, CreateDraftCommand draftsCreate);

        /// <summary>
        /// Delete takes only URI parameters and no body, unlike Create and Modify.
        /// </summary>
        Task<CommandResult> DeleteAsync(ClientOperationContext operationContext, DraftsDeleteUriParams draftsDeleteUriParams);

        CommandResult Delete(ClientOperationContext operationContext, DraftsDeleteUriParams draftsDeleteUriParams);

        Task<Draft> GetAsync(ClientOperationContext operationContext, DraftsGetUriParams draftsGetUriParams, IncludeFields include, ExcludeFields trim);

        Draft Get(ClientOperationContext operationContext, DraftsGetUriParams draftsGetUriParams, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Modify takes both DraftsModifyUriParams and a ModifyDraftCommand body, whereas Create
        /// takes only a body.
        /// </summary>
        Task<CommandResult> ModifyAsync(ClientOperationContext operationContext, DraftsModifyUriParams draftsModifyUriParams, ModifyDraftCommand draftsModify);

        CommandResult Modify(ClientOperationContext operationContext, DraftsModifyUriParams draftsModifyUriParams, ModifyDraftCommand draftsModify);
    }
}
