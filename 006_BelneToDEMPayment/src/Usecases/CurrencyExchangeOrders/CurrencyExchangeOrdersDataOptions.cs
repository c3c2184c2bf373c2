/*
 * Builds the default list query for currency exchange orders: ten per page, sorted by status date
 * descending, and limited to the session user.
 */
using BelneTo.DEM.Core;
using BelneTo.Rest.ExchangeAPI.DataContracts.Models;
using BelneTo.Rest.ExchangeAPI.DataContracts.UriParams;
using System;

namespace BelneTo.DEM.Payment.Usecases.CurrencyExchangeOrders
{
    public class CurrencyExchangeOrdersDataOptions : DataSourceOptions<ExchangeOrder, ExchangeOrdersGetListUriParams>
    {
        public CurrencyExchangeOrdersDataOptions(ISessionState session)
            : base(new ExchangeOrdersGetListUriParams(), typeof(ExchangeOrderList))
        {
            PageSize = 10;
            SortBy = "status-date";
            SortOrder = "desc";
            Request.CustomerId = session.UserId;
            Request.ToDate = DateTime.Now.AddDays(1);
            // FromDate is taken from ToDate, not from now. On the 10th of a month, ToDate is the
            // 11th and FromDate is the 11th six months earlier.
            Request.FromDate = Request.ToDate.Value.AddMonths(-6);
        }
    }
}
