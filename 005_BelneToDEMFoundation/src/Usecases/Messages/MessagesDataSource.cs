using BelneTo.DEM.Core;
using BelneTo.Rest.CorrespondenceAPI.DataContracts.Models;
using BelneTo.Rest.CorrespondenceAPI.DataContracts.UriParams;

namespace BelneTo.DEM.Foundation.Usecases.Messages
{
    /// <summary>
    /// Represents a collection of mailbox messages that is populated on demand
    /// using pagination.
    /// </summary>
    public class MessagesDataSource : ListDataSource<MailboxMessage, MessagesDataOptions, MailboxMessagesGetListUriParams>
    {
        /// <summary>
        /// The relative endpoint lists the signed-in user's messages. It is fetched one page at a
        /// time on demand, using MessagesDataOptions.
        /// </summary>
        public MessagesDataSource(IApiClient apiClient)
            : base(apiClient, "v1/correspondence/me/messages", null)
        {
        }
    }
}
