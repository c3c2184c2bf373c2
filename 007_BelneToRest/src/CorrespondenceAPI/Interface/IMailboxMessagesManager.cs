/*
 * Declares mailbox message operations in asynchronous and blocking pairs with matching parameters.
 * The reads cover a paged, sortable list, a single message and a summary, all shaped by
 * IncludeFields and ExcludeFields. The two commands mark messages as read or archive them, and
 * both return a CommandResult.
 */
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.CorrespondenceAPI.DataContracts.Models;
using BelneTo.Rest.CorrespondenceAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.CorrespondenceAPI.Interface
{
    public interface IMailboxMessagesManager
    {
        Task<MailboxMessageList> GetListAsync(ClientOperationContext operationContext, MailboxMessagesGetListUriParams mailboxMessagesGetListUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);
        MailboxMessageList GetList(ClientOperationContext operationContext, MailboxMessagesGetListUriParams mailboxMessagesGetListUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);
        Task<MailboxMessage> GetAsync(ClientOperationContext operationContext, MailboxMessagesGetUriParams mailboxMessagesGetUriParams, IncludeFields include, ExcludeFields trim);
        MailboxMessage Get(ClientOperationContext operationContext, MailboxMessagesGetUriParams mailboxMessagesGetUriParams, IncludeFields include, ExcludeFields trim);
        /// <summary>
        /// Returns a MailboxSummary selected by its own URI-parameter type, without paging or
        /// sorting.
        /// </summary>
        Task<MailboxSummary> SummaryAsync(ClientOperationContext operationContext, MailboxMessagesSummaryGetUriParams mailboxMessagesSummaryGetUriParams, IncludeFields include, ExcludeFields trim);
        MailboxSummary Summary(ClientOperationContext operationContext, MailboxMessagesSummaryGetUriParams mailboxMessagesSummaryGetUriParams, IncludeFields include, ExcludeFields trim);
        /// <summary>
        /// Takes both URI parameters and a MarkAsReadCommand body, whereas Archive takes only a
        /// body.
        /// </summary>
        Task<CommandResult> MarkAsReadAsync(ClientOperationContext operationContext, MailboxMessagesMarkAsReadUriParams mailboxMessagesMarkAsReadUriParams, MarkAsReadCommand mailboxMessagesMarkAsRead);
        CommandResult MarkAsRead(ClientOperationContext operationContext, MailboxMessagesMarkAsReadUriParams mailboxMessagesMarkAsReadUriParams, MarkAsReadCommand mailboxMessagesMarkAsRead);
        Task<CommandResult> ArchiveAsync(ClientOperationContext operationContext, ArchiveMessagesCommand mailboxMessagesArchive);
        CommandResult Archive(ClientOperationContext operationContext, ArchiveMessagesCommand mailboxMessagesArchive);
    }
}
