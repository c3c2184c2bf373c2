using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.ExchangeAPI.DataContracts.Models;
using BelneTo.Rest.ExchangeAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.ExchangeAPI.Interface
{
    /// <summary>
    /// Exchange rate list manager.
    /// </summary>
    public interface IExchangeRateListsOperationsManager
    {
        /// <summary>
        /// Gets the rate list asynchronous.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="exchangeRateListsGetListUriParams">The exchange rate lists get list URI parameters.</param>
        /// <param name="paging">The paging.</param>
        /// <param name="sorting">The sorting.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        Task<ExchangeRateLists> GetListAsync(ClientOperationContext operationContext, ExchangeRateListsGetListUriParams exchangeRateListsGetListUriParams,Paging paging, Sorting sorting, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Gets the rate list.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="exchangeRateListsGetListUriParams">The exchange rate lists get list URI parameters.</param>
        /// <param name="paging">The paging.</param>
        /// <param name="sorting">The sorting.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        ExchangeRateLists GetList(ClientOperationContext operationContext, ExchangeRateListsGetListUriParams exchangeRateListsGetListUriParams, Paging paging, Sorting sorting, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Gets the latest rate list asynchronous.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="exchangeRateListsGetLatestUriParams">The exchange rate lists get latest URI parameters.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        Task<ExchangeRateList> GetLatestAsync(ClientOperationContext operationContext, ExchangeRateListsGetLatestUriParams exchangeRateListsGetLatestUriParams, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Gets the latest rate list.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="exchangeRateListsGetLatestUriParams">The exchange rate lists get latest URI parameters.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        ExchangeRateList GetLatest(ClientOperationContext operationContext, ExchangeRateListsGetLatestUriParams exchangeRateListsGetLatestUriParams, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Gets the rate list for date asynchronous.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="exchangeRateListsGetForDateUriParams">The exchange rate lists get for date URI parameters.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        Task<ExchangeRateList> GetForDateAsync(ClientOperationContext operationContext, ExchangeRateListsGetForDateUriParams exchangeRateListsGetForDateUriParams, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Gets the rate list for date.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="exchangeRateListsGetForDateUriParams">The exchange rate lists get for date URI parameters.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        ExchangeRateList GetForDate(ClientOperationContext operationContext, ExchangeRateListsGetForDateUriParams exchangeRateListsGetForDateUriParams, IncludeFields include = null, ExcludeFields trim = null);

    }
}
