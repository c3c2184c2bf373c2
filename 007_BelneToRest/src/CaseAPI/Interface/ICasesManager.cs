/*
 * Declares the contract for case operations. Each operation comes as a Task-returning asynchronous
 * method and a blocking twin with the same parameters. Every call takes a ClientOperationContext
 * first. The two list reads add Paging and Sorting, and every read takes IncludeFields and
 * ExcludeFields to shape the fields that come back.
 */
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.CaseAPI.DataContracts.Models;
using BelneTo.Rest.CaseAPI.DataContracts.UriParams;
using System.Threading.Tasks;


namespace BelneTo.Rest.CaseAPI.Interface
{
    public interface ICasesManager
    {
        /// <summary>
        /// Customer-scoped list read. It differs from GetList only in its URI-parameter type and
        /// returns the same CaseList shape.
        /// </summary>
        Task<CaseList> GetListForCustomerAsync(ClientOperationContext operationContext, CasesGetListForCustomerUriParams casesGetListForCustomerUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);
        CaseList GetListForCustomer(ClientOperationContext operationContext, CasesGetListForCustomerUriParams casesGetListForCustomerUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);
        Task<CaseList> GetListAsync(ClientOperationContext operationContext, CasesGetListUriParams casesGetListUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);
        CaseList GetList(ClientOperationContext operationContext, CasesGetListUriParams casesGetListUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);
        Task<CaseModel> GetAsync(ClientOperationContext operationContext, CasesGetUriParams casesGetUriParams, IncludeFields include, ExcludeFields trim);
        CaseModel Get(ClientOperationContext operationContext, CasesGetUriParams casesGetUriParams, IncludeFields include, ExcludeFields trim);
        /// <summary>
        /// Takes both URI parameters and an AttachDocumentsCommand body. It returns a
        /// CommandResult, not the updated CaseModel.
        /// </summary>
        Task<CommandResult> AttachDocumentsAsync(ClientOperationContext operationContext, CasesAttachDocumentsUriParams casesAttachDocumentsUriParams, AttachDocumentsCommand casesAttachDocuments);
        CommandResult AttachDocuments(ClientOperationContext operationContext, CasesAttachDocumentsUriParams casesAttachDocumentsUriParams, AttachDocumentsCommand casesAttachDocuments);
    }
}
