using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.ExchangeAPI.DataContracts.Models;
using BelneTo.Rest.ExchangeAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.ExchangeAPI.Interface
{
    /// <summary>
    /// Exchange offers manager.
    /// </summary>
    public interface IExchangeOffersManager
    {
        /// <summary>
        /// Requests the offer asynchronous.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="exchangeOffersRequest">The exchange offer request.</param>
        /// <returns></returns>
        Task<Offer> RequestAsync(ClientOperationContext operationContext, RequestOfferCommand exchangeOffersRequest);

        /// <summary>
        /// Requests the offer.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="exchangeOffersRequest">The exchange offer request.</param>
        /// <returns></returns>
        Offer Request(ClientOperationContext operationContext, RequestOfferCommand exchangeOffersRequest);

        /// <summary>
        /// Gets the offer asynchronous.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="exchangeOffersGetUriParams">The exchange offer get URI parameters.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        Task<Offer> GetAsync(ClientOperationContext operationContext, ExchangeOffersGetUriParams exchangeOffersGetUriParams, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Gets the offer.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="exchangeOffersGetUriParams">The exchange offer get URI parameters.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        Offer Get(ClientOperationContext operationContext, ExchangeOffersGetUriParams exchangeOffersGetUriParams, IncludeFields include = null, ExcludeFields trim = null);
    }
}
