/*
 * Declares communication operations, each as an asynchronous and a blocking method with identical
 * parameters. They cover a paged, sortable list read, a single read, two ways to start a
 * communication and an update of delivery statuses. Reads take IncludeFields and ExcludeFields to
 * shape the result. Commands take only the operation context and a command body and return a
 * CommandResult.
 */
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.CorrespondenceAPI.DataContracts.Models;
using BelneTo.Rest.CorrespondenceAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.CorrespondenceAPI.Interface
{
    public interface ICommunicationsManager
    {
        Task<CommunicationList> GetListAsync(ClientOperationContext operationContext, CommunicationsGetListUriParams communicationsGetListUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);
        CommunicationList GetList(ClientOperationContext operationContext, CommunicationsGetListUriParams communicationsGetListUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);
        Task<CommandResult> InitiateAsync(ClientOperationContext operationContext, InitiateCommunicationCommand communicationsInitiate);
        CommandResult Initiate(ClientOperationContext operationContext, InitiateCommunicationCommand communicationsInitiate);
        /// <summary>
        /// Takes an InitiatePreparedCommunicationCommand instead of an
        /// InitiateCommunicationCommand, yet keeps the parameter name communicationsInitiate used
        /// by Initiate.
        /// </summary>
        Task<CommandResult> InitiatePreparedAsync(ClientOperationContext operationContext, InitiatePreparedCommunicationCommand communicationsInitiate);
        CommandResult InitiatePrepared(ClientOperationContext operationContext, InitiatePreparedCommunicationCommand communicationsInitiate);
        /// <summary>
        /// Takes no URI parameters, so which communications it touches can come only from the
        /// command body or the operation context.
        /// </summary>
        Task<CommandResult> UpdateStatusesAsync(ClientOperationContext operationContext, UpdateDeliveryStatusesCommand communicationsUpdateStatuses);
        CommandResult UpdateStatuses(ClientOperationContext operationContext, UpdateDeliveryStatusesCommand communicationsUpdateStatuses);
        Task<Communication> GetAsync(ClientOperationContext operationContext, CommunicationsGetUriParams communicationsGetUriParams, IncludeFields include, ExcludeFields trim);
        Communication Get(ClientOperationContext operationContext, CommunicationsGetUriParams communicationsGetUriParams, IncludeFields include, ExcludeFields trim);
    }
}
