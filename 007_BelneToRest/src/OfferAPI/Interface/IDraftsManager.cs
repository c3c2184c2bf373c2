using System.Collections.Generic;
using System.Threading.Tasks;
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.OfferAPI.DataContracts.Models;
using BelneTo.Rest.OfferAPI.DataContracts.UriParams;

namespace BelneTo.Rest.OfferAPI.Interface
{
    /// <summary>
    /// Drafts service interface.
    /// </summary>
    public interface IDraftsManager
    {
        /// <summary>
        /// Creates the order asynchronous.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="draftsCreate">Specification of draft order.</param>
        /// <returns>Returns an object with the result of the order of the draft creation.</returns>
        Task<CommandResult> CreateAsync(ClientOperationContext operationContext, Draft draftsCreate);

        /// <summary>
        /// Creations the order.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="draftsCreate">Specification of draft order.</param>
        /// <returns>Returns an object with the result of the order of the draft creation.</returns>
        CommandResult Create(ClientOperationContext operationContext, Draft draftsCreate);

        /// <summary>
        /// Gets list asynchronous
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="include">Defines model level fields which should be included in response.</param>
        /// <param name="trim">Defines model level fields which should be removed from response.</param>
        /// <returns>Returns the object with collected information of a list of drafts</returns>
        Task<List<Draft>> GetListAsync(ClientOperationContext operationContext, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Gets list
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="include">Defines model level fields which should be included in response.</param>
        /// <param name="trim">Defines model level fields which should be removed from response.</param>
        /// <returns>Returns the object with collected information of a list of drafts</returns>
        List<Draft> GetList(ClientOperationContext operationContext, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Gets asynchronous
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="draftsGetUriParams">Drafts get URI parameters.</param>
        /// <param name="include">Defines model level fields which should be included in response.</param>
        /// <param name="trim">Defines model level fields which should be removed from response.</param>
        /// <returns>Returns the object with collected information of draft</returns>
        Task<Draft> GetAsync(ClientOperationContext operationContext, DraftsGetUriParams draftsGetUriParams, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Gets the specified operation context.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="draftsGetUriParams">Drafts get URI parameters.</param>
        /// <param name="include">Defines model level fields which should be included in response.</param>
        /// <param name="trim">Defines model level fields which should be removed from response.</param>
        /// <returns>Returns the object with collected information of draft</returns>
        Draft Get(ClientOperationContext operationContext, DraftsGetUriParams draftsGetUriParams, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Deletes the specified operation context.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="draftsDeleteUriParams">Drafts delete URI parameters.</param>
        /// <returns>Returns an object with the result of the draft deletion request.</returns>
        Task<CommandResult> DeleteAsync(ClientOperationContext operationContext, DraftsDeleteUriParams draftsDeleteUriParams);

        /// <summary>
        /// Deletes the specified operation context.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="draftsDeleteUriParams">Drafts delete URI parameters.</param>
        /// <returns>Returns an object with the result of the draft deletion request.</returns>
        CommandResult Delete(ClientOperationContext operationContext, DraftsDeleteUriParams draftsDeleteUriParams);

        /// <summary>
        /// Updates the asynchronous.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="draftsUpdateUriParams">Drafts update URI parameters.</param>
        /// <param name="draftsUpdate">Draft order details.</param>
        /// <returns>Returns an object with the result of the order of the draft update.</returns>
        Task<CommandResult> UpdateAsync(ClientOperationContext operationContext, DraftsUpdateUriParams draftsUpdateUriParams, Draft draftsUpdate);

        /// <summary>
        /// Updates the specified operation context.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="draftsUpdateUriParams">Drafts update URI parameters.</param>
        /// <param name="draftsUpdate">Draft order details.</param>
        /// <returns>Returns an object with the result of the order of the draft update.</returns>
        CommandResult Update(ClientOperationContext operationContext, DraftsUpdateUriParams draftsUpdateUriParams, Draft draftsUpdate);
    }
}
