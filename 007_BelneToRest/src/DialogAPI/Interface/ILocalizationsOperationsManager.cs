using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.DialogAPI.DataContracts.Models;
using BelneTo.Rest.DialogAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.DialogAPI.Interface
{
    /// <summary>
    /// Logic for Localizations end-point
    /// </summary>
    public interface ILocalizationsOperationsManager
    {
        /// <summary>
        /// Gets Localization list
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="localizationsGetListUriParams">Get Localizations URI parameters</param>
        /// <param name="paging">Paging of the response - number of items on the page and requested page</param>
        /// <param name="sorting">Sorting of the response</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns localization list</returns>
        Task<Localizations> GetListAsync(ClientOperationContext operationContext,
                                            LocalizationsGetListUriParams localizationsGetListUriParams,
                                            Paging paging,
                                            Sorting sorting,
                                            IncludeFields include,
                                            ExcludeFields trim);

        /// <summary>
        /// Synchronous implementation of GetList method
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="localizationsGetListUriParams">Get Localizations URI parameters</param>
        /// <param name="paging">Paging of the response - number of items on the page and requested page</param>
        /// <param name="sorting">Sorting of the response</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns localization list</returns>
        Localizations GetList(ClientOperationContext operationContext,
                                LocalizationsGetListUriParams localizationsGetListUriParams,
                                Paging paging,
                                Sorting sorting,
                                IncludeFields include,
                                ExcludeFields trim);

        /// <summary>
        /// Gets information for a localization string
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="localizationsGetUriParams">Get Localizations URI parameters</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns information for a localization string</returns>
        Task<Localization> GetAsync(ClientOperationContext operationContext,
                                    LocalizationsGetUriParams localizationsGetUriParams,
                                    IncludeFields include,
                                    ExcludeFields trim);

        /// <summary>
        /// Synchronous implementation of Get method
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="localizationsGetUriParams">Get Localizations URI parameters</param>
        /// <param name="include">Filter which properties of data model to include in the response</param>
        /// <param name="trim">Filter which properties of data model to exclude in the response</param>
        /// <returns>Returns information for a localization string</returns>
        Localization Get(ClientOperationContext operationContext,
                            LocalizationsGetUriParams localizationsGetUriParams,
                            IncludeFields include,
                            ExcludeFields trim);
    }
}
