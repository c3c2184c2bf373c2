using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.DialogAPI.DataContracts.Models;
using BelneTo.Rest.DialogAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.DialogAPI.Interface
{
    /// <summary>
    /// Logic for FQQ categories end-point
    /// </summary>
    public interface IFAQCategoriesManager
    {
        /// <summary>
        /// Gets Frequently Asked Questions Categories list
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="fAQCategoriesGetListUriParams">List of categories URI parameters</param>
        /// <param name="paging">Paging of the response - number of items on the page and requested page</param>
        /// <param name="sorting">Sorting of the response</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns Frequently Asked Questions Categories list</returns>
        Task<Categories> GetListAsync(ClientOperationContext operationContext,
                                        FAQCategoriesGetListUriParams fAQCategoriesGetListUriParams,
                                        Paging paging,
                                        Sorting sorting,
                                        IncludeFields include,
                                        ExcludeFields trim);

        /// <summary>
        /// Synchronous implementation of GetList method
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="fAQCategoriesGetListUriParams">List of categories URI parameters</param>
        /// <param name="paging">Paging of the response - number of items on the page and requested page</param>
        /// <param name="sorting">Sorting of the response</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns Frequently Asked Questions Categories list</returns>
        Categories GetList(ClientOperationContext operationContext,
                            FAQCategoriesGetListUriParams fAQCategoriesGetListUriParams,
                            Paging paging,
                            Sorting sorting,
                            IncludeFields include,
                            ExcludeFields trim);

        /// <summary>
        /// Gets information for a category
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="fAQCategoriesGetUriParams">Get request URI parameters</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns information for a category</returns>
        Task<Category> GetAsync(ClientOperationContext operationContext,
                                FAQCategoriesGetUriParams fAQCategoriesGetUriParams,
                                IncludeFields include,
                                ExcludeFields trim);

        /// <summary>
        /// Synchronous implementation of Get method
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="fAQCategoriesGetUriParams">Get request URI parameters</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns information for a category</returns>
        Category Get(ClientOperationContext operationContext,
                        FAQCategoriesGetUriParams fAQCategoriesGetUriParams,
                        IncludeFields include,
                        ExcludeFields trim);
    }
}
