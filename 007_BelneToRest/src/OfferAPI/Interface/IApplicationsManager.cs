using System.Threading.Tasks;
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.OfferAPI.DataContracts.Models;
using BelneTo.Rest.OfferAPI.DataContracts.UriParams;

namespace BelneTo.Rest.OfferAPI.Interface
{
    /// <summary>
    /// Applications service interface.
    /// </summary>
    public interface IApplicationsManager
    {
        /// <summary>
        /// Gets list asynchronous
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="applicationsGetListUriParams">Applications get list URI parameters.</param>
        /// <param name="paging">Paging information.</param>
        /// <param name="sorting">Sorting information.</param>
        /// <param name="include">Defines model level fields which should be included in response.</param>
        /// <param name="trim">Defines model level fields which should be removed from response.</param>
        /// <returns>Returns the object with collected information of a list of applications.</returns>
        Task<ApplicationList> GetListAsync(ClientOperationContext operationContext, ApplicationsGetListUriParams applicationsGetListUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Gets list
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="applicationsGetListUriParams">Applications get list URI parameters.</param>
        /// <param name="paging">Paging information.</param>
        /// <param name="sorting">Sorting information.</param>
        /// <param name="include">Defines model level fields which should be included in response.</param>
        /// <param name="trim">Defines model level fields which should be removed from response.</param>
        /// <returns>Returns the object with collected information of a list of applications.</returns>
        ApplicationList GetList(ClientOperationContext operationContext, ApplicationsGetListUriParams applicationsGetListUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Gets asynchronous
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="applicationsGetUriParams">Applications get URI parameters.</param>
        /// <param name="include">Defines model level fields which should be included in response.</param>
        /// <param name="trim">Defines model level fields which should be removed from response.</param>
        /// <returns>Returns the object with collected information of an application.</returns>
        Task<Application> GetAsync(ClientOperationContext operationContext, ApplicationsGetUriParams applicationsGetUriParams, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Gets the specified operation context.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="applicationsGetUriParams">Applications get URI parameters.</param>
        /// <param name="include">Defines model level fields which should be included in response.</param>
        /// <param name="trim">Defines model level fields which should be removed from response.</param>
        /// <returns>Returns the object with collected information of an application.</returns>
        Application Get(ClientOperationContext operationContext, ApplicationsGetUriParams applicationsGetUriParams, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Gets the documents asynchronous.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="applicationsGetDocumentsUriParams">Applications get documents data.</param>
        /// <param name="include">Defines model level fields which should be included in response.</param>
        /// <param name="trim">Defines model level fields which should be removed from response.</param>
        /// <returns>Returns a list of documents assigned to an application.</returns>
        Task<DocumentList> GetDocumentsAsync(ClientOperationContext operationContext, ApplicationsGetDocumentsUriParams applicationsGetDocumentsUriParams, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Gets the documents.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="applicationsGetDocumentsUriParams">Applications get documents data.</param>
        /// <param name="include">Defines model level fields which should be included in response.</param>
        /// <param name="trim">Defines model level fields which should be removed from response.</param>
        /// <returns>Returns a list of documents assigned to an application.</returns>
        DocumentList GetDocuments(ClientOperationContext operationContext, ApplicationsGetDocumentsUriParams applicationsGetDocumentsUriParams, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Attaches the documents asynchronous.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="applicationsAttachDocumentsUriParams">Applications attach documents URI parameters</param>
        /// <param name="applicationsAttachDocuments">Affected documents information.</param>
        /// <returns>Object with the result of the order of the operation.</returns>
        Task<CommandResult> AttachDocumentsAsync(ClientOperationContext operationContext, ApplicationsAttachDocumentsUriParams applicationsAttachDocumentsUriParams, AttachDocumentsCommand applicationsAttachDocuments);

        /// <summary>
        /// Attaches the documents.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="applicationsAttachDocumentsUriParams">Applications attach documents URI parameters</param>
        /// <param name="applicationsAttachDocuments">Affected documents information.</param>
        /// <returns>Object with the result of the order of the operation.</returns>
        CommandResult AttachDocuments(ClientOperationContext operationContext, ApplicationsAttachDocumentsUriParams applicationsAttachDocumentsUriParams, AttachDocumentsCommand applicationsAttachDocuments);

        /// <summary>
        /// Cancels the asynchronous.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="applicationsCancelUriParams">Applications cancel URI parameters.</param>
        /// <param name="applicationsCancel">Application information.</param>
        /// <returns>The operation result.</returns>
        Task<CommandResult> CancelAsync(ClientOperationContext operationContext, ApplicationsCancelUriParams applicationsCancelUriParams, CancelApplicationCommand applicationsCancel);

        /// <summary>
        /// Cancels the specified operation context.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="applicationsCancelUriParams">Applications cancel URI parameters.</param>
        /// <param name="applicationsCancel">Application information.</param>
        /// <returns>The operation result.</returns>
        CommandResult Cancel(ClientOperationContext operationContext, ApplicationsCancelUriParams applicationsCancelUriParams, CancelApplicationCommand applicationsCancel);

        /// <summary>
        /// Sets the signing option asynchronous.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="applicationsSetSigningOptionUriParams">Applications set signing option URI parameters.</param>
        /// <param name="applicationsSetSigningOption">Information about the order modification.</param>
        /// <returns>The operation result.</returns>
        Task<CommandResult> SetSigningOptionAsync(ClientOperationContext operationContext, ApplicationsSetSigningOptionUriParams applicationsSetSigningOptionUriParams, SetSigningOptionCommand applicationsSetSigningOption);

        /// <summary>
        /// Sets the signing option.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session)</param>
        /// <param name="applicationsSetSigningOptionUriParams">Applications set signing option URI parameters.</param>
        /// <param name="applicationsSetSigningOption">Information about the order modification.</param>
        /// <returns>The operation result.</returns>
        CommandResult SetSigningOption(ClientOperationContext operationContext, ApplicationsSetSigningOptionUriParams applicationsSetSigningOptionUriParams, SetSigningOptionCommand applicationsSetSigningOption);
    }
}
