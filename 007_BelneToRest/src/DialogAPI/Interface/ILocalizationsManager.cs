using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.DialogAPI.DataContracts.Models.LocalizationStrings;
using BelneTo.Rest.DialogAPI.DataContracts.UriParams;
using BelneTo.Rest.DialogAPI.DataContracts.UriParams.LocalizationStrings;
using LanguagesGetListUriParams = BelneTo.Rest.DialogAPI.DataContracts.UriParams.LocalizationStrings.LanguagesGetListUriParams;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BelneTo.Rest.DialogAPI.Interface
{
    /// <summary>
    /// Logic for Localizations end-point
    /// </summary>
    public interface ILocalizationsManager
    {
        /// <summary>
        /// Gets list of available languages for localization
        /// </summary>
        /// <param name="clientOperationContext">Operational context</param>
        /// <param name="languagesGetListUriParams">Get Languages URI parameters</param>
        /// <param name="paging">Paging of the response - number of items on the page and requested page</param>
        /// <param name="sorting">Sorting of the response</param>
        /// <returns>Returns list of available languages for localization</returns>
        List<Languages> GetLanguages(ClientOperationContext clientOperationContext,
                                        LanguagesGetListUriParams languagesGetListUriParams,
                                        Paging paging,
                                        Sorting sorting);

        /// <summary>
        /// Returns the list of available languages for localization
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="languagesGetListUriParams">Get Languages URI parameters</param>
        /// <param name="paging">Paging of the response - number of items on the page and requested page</param>
        /// <param name="sorting">Sorting of the response</param>
        /// <returns>Returns the list of available languages for localization</returns>
        Task<List<Languages>> GetLanguagesAsync(ClientOperationContext operationContext,
                                                LanguagesGetListUriParams languagesGetListUriParams,
                                                Paging paging,
                                                Sorting sorting);

        /// <summary>
        /// Gets List of localized values of localization strings by list of keys and language
        /// </summary>
        /// <param name="currentInvocationContext">Operational context</param>
        /// <param name="localizationQueryParams">Get Localization URI parameters</param>
        /// <returns>Returns List of localized values of localization string</returns>
        LocalizedValueList LocalizedValueGet(ClientOperationContext currentInvocationContext,
                                                LocalizedValueGetUriParams localizationQueryParams);

        /// <summary>
        /// Gets List of localized values of localization strings by list of keys and language
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="localizedValueGetUriParams">Get Localization URI parameters</param>
        /// <returns>Returns List of localized values of localization string</returns>
        Task<LocalizedValueList> LocalizedValueGetAsync(ClientOperationContext operationContext,
                                                        LocalizedValueGetUriParams localizedValueGetUriParams);

        /// <summary>
        /// Gets List of filtered localized values of localization strings
        /// </summary>
        /// <param name="currentInvocationContext">Operational context</param>
        /// <param name="localizationsQueryParams">Get Localizations URI parameters</param>
        /// <param name="paging">Paging of the response - number of items on the page and requested page</param>
        /// <param name="sorting">Sorting of the response</param>
        /// <returns>Returns list of localized values</returns>
        LocalizedValueList LocalizedValueGetList(ClientOperationContext currentInvocationContext,
                                                    LocalizedValueGetListUriParams localizationsQueryParams,
                                                    Paging paging,
                                                    Sorting sorting);

        /// <summary>
        /// Gets List of filtered localized values of localization strings
        /// </summary>
        /// <param name="currentInvocationContext">Operational context</param>
        /// <param name="localizationsQueryParams">Get Localizations URI parameters</param>
        /// <param name="paging">Paging of the response - number of items on the page and requested page</param>
        /// <param name="sorting">Sorting of the response</param>
        /// <returns>Returns list of localized values</returns>
        Task<LocalizedValueList> LocalizedValueGetListAsync(ClientOperationContext currentInvocationContext,
                                                            LocalizedValueGetListUriParams localizationsQueryParams,
                                                            Paging paging,
                                                            Sorting sorting);
    }
}
