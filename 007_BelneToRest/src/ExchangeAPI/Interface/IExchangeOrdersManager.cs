using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.ExchangeAPI.DataContracts.Models;
using BelneTo.Rest.ExchangeAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.ExchangeAPI.Interface
{
    /// <summary>
    /// Exchange order manager.
    /// </summary>
    public interface IExchangeOrdersManager
    {
        /// <summary>
        /// Gets the exchange order list asynchronous.
        /// </summary>
        /// <param name="operationContext">Context in which the operation is executed.</param>
        /// <param name="exchangeOrdersGetListUriParams">The exchange order list URI parameters.</param>
        /// <param name="paging">The paging.</param>
        /// <param name="sorting">The sorting.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        Task<ExchangeOrderList> GetListAsync(ClientOperationContext operationContext, ExchangeOrdersGetListUriParams exchangeOrdersGetListUriParams, Paging paging, Sorting sorting, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Gets the exchange order list.
        /// </summary>
        /// <param name="operationContext">Context in which the operation is executed.</param>
        /// <param name="exchangeOrdersGetListUriParams">The exchange order list URI parameters.</param>
        /// <param name="paging">The paging.</param>
        /// <param name="sorting">The sorting.</param>
        /// <param name="include">The include.</param>
        /// <param name="trim">The trim.</param>
        /// <returns></returns>
        ExchangeOrderList GetList(ClientOperationContext operationContext, ExchangeOrdersGetListUriParams exchangeOrdersGetListUriParams, Paging paging, Sorting sorting, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Initiates the Exchange order asynchronous.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="exchangeOrdersInitiate">The exchange initiate.</param>
        /// <returns></returns>
        Task<CommandResult> InitiateAsync(ClientOperationContext operationContext, InitiateOrderCommand exchangeOrdersInitiate);

        /// <summary>
        /// Initiates the Exchange order.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="exchangeOrdersInitiate">The exchange initiate.</param>
        /// <returns></returns>
        CommandResult Initiate(ClientOperationContext operationContext, InitiateOrderCommand exchangeOrdersInitiate);

        /// <summary>
        /// Gets the exchange order asynchronous.
        /// </summary>
        /// <param name="operationContext">Context in which the operation is executed.</param>
        /// <param name="exchangeOrdersGetUriParams">The exchange order URI parameters.</param>
        /// <param name="include">Holds fields names separated by a comma to be included in the entity.</param>
        /// <param name="trim">Holds the fields names separated by a comma which will not be included in the entity.</param>
        /// <returns></returns>
        Task<ExchangeOrder> GetAsync(ClientOperationContext operationContext, ExchangeOrdersGetUriParams exchangeOrdersGetUriParams, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Gets the exchange order.
        /// </summary>
        /// <param name="operationContext">Context in which the operation is executed.</param>
        /// <param name="exchangeOrdersGetUriParams">The exchange order URI parameters.</param>
        /// <param name="include">Holds fields names separated by a comma to be included in the entity.</param>
        /// <param name="trim">Holds the fields names separated by a comma which will not be included in the entity.</param>
        /// <returns></returns>
        ExchangeOrder Get(ClientOperationContext operationContext, ExchangeOrdersGetUriParams exchangeOrdersGetUriParams, IncludeFields include = null, ExcludeFields trim = null);

        /// <summary>
        /// Validates exchange order asynchronous.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="exchangeOrdersValidate">The validate exchange order request.</param>
        /// <returns></returns>
        Task<CommandResult> ValidateAsync(ClientOperationContext operationContext, ValidateOrderRequest exchangeOrdersValidate);

        /// <summary>
        /// Validates exchange order.
        /// </summary>
        /// <param name="operationContext">The operation context.</param>
        /// <param name="exchangeOrdersValidate">The validate exchange order request.</param>
        /// <returns></returns>
        CommandResult Validate(ClientOperationContext operationContext, ValidateOrderRequest exchangeOrdersValidate);
    }
}
