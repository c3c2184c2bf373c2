using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.DialogAPI.DataContracts.Models;
using BelneTo.Rest.DialogAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.DialogAPI.Interface
{
    /// <summary>
    /// Logic for FAQ end-point
    /// </summary>
    public interface IFAQsManager
    {
        /// <summary>
        /// Gets Frequently Asked Question list
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="fAQsGetListUriParams">List of Frequently Asked Questions URI parameters</param>
        /// <param name="paging">Paging of the response - number of items on the page and requested page</param>
        /// <param name="sorting">Sorting of the response</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns Frequently Asked Question list</returns>
        Task<FaqList> GetListAsync(ClientOperationContext operationContext,
                                    FAQsGetListUriParams fAQsGetListUriParams,
                                    Paging paging,
                                    Sorting sorting,
                                    IncludeFields include,
                                    ExcludeFields trim);

        /// <summary>
        /// Synchronous implementation of GetList method
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="fAQsGetListUriParams">List of Frequently Asked Questions URI parameters</param>
        /// <param name="paging">Paging of the response - number of items on the page and requested page</param>
        /// <param name="sorting">Sorting of the response</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns Frequently Asked Question list</returns>
        FaqList GetList(ClientOperationContext operationContext,
                        FAQsGetListUriParams fAQsGetListUriParams,
                        Paging paging,
                        Sorting sorting,
                        IncludeFields include,
                        ExcludeFields trim);

        /// <summary>
        /// Gets information for a frequently asked question
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="fAQsGetUriParams">Get request URI parameters</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns information for a frequently asked question</returns>
        Task<Faq> GetAsync(ClientOperationContext operationContext,
                            FAQsGetUriParams fAQsGetUriParams,
                            IncludeFields include,
                            ExcludeFields trim);

        /// <summary>
        /// Synchronous implementation of Get method
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="fAQsGetUriParams">Get request URI parameters</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns information for a frequently asked question</returns>
        Faq Get(ClientOperationContext operationContext,
                FAQsGetUriParams fAQsGetUriParams,
                IncludeFields include,
                ExcludeFields trim);
    }
}
