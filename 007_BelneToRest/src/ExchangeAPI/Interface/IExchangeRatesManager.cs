using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.ExchangeAPI.DataContracts.Models;
using BelneTo.Rest.ExchangeAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.ExchangeAPI.Interface
{
    /// <summary>
    /// Exchange rates manager.
    /// </summary>
    public interface IExchangeRatesManager
    {
        /// <summary>
        /// Gets the rates asynchronous.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="exchangeRatesGetListUriParams">The exchange rate lists get list URI parameters.</param>
        /// <param name="paging">The paging.</param>
        /// <param name="sorting">The sorting.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        Task<RateList> GetListAsync(ClientOperationContext operationContext,ExchangeRatesGetListUriParams exchangeRatesGetListUriParams, Paging paging, Sorting sorting, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Gets the rates.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="exchangeRatesGetListUriParams">The exchange rate lists get list URI parameters.</param>
        /// <param name="paging">The paging.</param>
        /// <param name="sorting">The sorting.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        RateList GetList(ClientOperationContext operationContext,ExchangeRatesGetListUriParams exchangeRatesGetListUriParams, Paging paging, Sorting sorting, IncludeFields include = null, ExcludeFields trim = null);
    }
}
