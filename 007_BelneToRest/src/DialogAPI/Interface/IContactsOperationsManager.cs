/*
 * Declares the operations on contacts: listing, reading one, creating, updating and deleting. Each
 * is offered as a task-returning method and a blocking method with the same parameters. Reads
 * return Contact objects or a plain List of them and take no include or trim fields. Changes
 * return a CommandResult.
 */
namespace BelneTo.Rest.DialogAPI.Interface
{
    using DataContracts.Models;
    using DataContracts.UriParams;
    using BelneTo.Rest.Common.Context;
    using BelneTo.Rest.Common.DataContracts;

    using System.Threading.Tasks;
    using System.Collections.Generic;

    public interface IContactsOperationsManager
    {
        /// <summary>
        /// The list is filtered by ContactQueryParams and ordered by sorting, and no paging
        /// argument is taken.
        /// </summary>
        Task<List<Contact>> GetListAsync(ClientOperationContext operationContext,
            ContactQueryParams getListUriParams, Sorting sorting);

        List<Contact> GetList(ClientOperationContext operationContext, ContactQueryParams getListUriParams,
            Sorting sorting);

        /// <summary>
        /// The single-contact operations, Get, Put and Delete, pick the contact through
        /// ContactIdQueryParams.
        /// </summary>
        Task<Contact> GetAsync(ClientOperationContext operationContext,
            ContactIdQueryParams getListUriParams);

        Contact Get(ClientOperationContext operationContext, ContactIdQueryParams getListUriParams);

        Task<CommandResult> PostAsync(ClientOperationContext operationContext, ContactCommand command);

        CommandResult Post(ClientOperationContext operationContext, ContactCommand command);

        /// <summary>
        /// Update takes both the identifying parameters and a ContactCommand, the same command type
        /// that Post takes for creation.
        /// </summary>
        Task<CommandResult> PutAsync(ClientOperationContext operationContext, ContactIdQueryParams getListUriParams,
            ContactCommand command);

        CommandResult Put(ClientOperationContext operationContext, ContactIdQueryParams getListUriParams,
            ContactCommand command);

        Task<CommandResult> DeleteAsync(ClientOperationContext operationContext,
            ContactIdQueryParams getListUriParams);

        CommandResult Delete(ClientOperationContext operationContext,
            ContactIdQueryParams getListUriParams);
    }
}
