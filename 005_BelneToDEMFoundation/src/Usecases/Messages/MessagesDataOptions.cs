/*
 * Supplies default list-query options for mailbox messages, passing a fresh URI-parameter object
 * and typeof(MailboxMessageList) to the base.
 */
using BelneTo.DEM.Core;
using BelneTo.Rest.CorrespondenceAPI.DataContracts.Models;
using BelneTo.Rest.CorrespondenceAPI.DataContracts.UriParams;

namespace BelneTo.DEM.Foundation.Usecases.Messages
{
    public class MessagesDataOptions : DataSourceOptions<MailboxMessage, MailboxMessagesGetListUriParams>
    {
        public MessagesDataOptions()
            : base(new MailboxMessagesGetListUriParams(), typeof(MailboxMessageList))
        {
            // Pages hold ten messages, ordered by the received field descending.
            PageSize = 10;
            SortBy = "received";
            SortOrder = "desc";
        }
    }
}
