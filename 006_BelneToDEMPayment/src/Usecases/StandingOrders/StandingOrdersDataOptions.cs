/*
 * Configures the standing-order list query with empty list URI parameters and StandingOrderList as
 * the result type, defaulting to ten items per page sorted ascending by order number.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.UriParams;

namespace BelneTo.DEM.Payment.Usecases.StandingOrders
{
    public class StandingOrdersDataOptions : DataSourceOptions<StandingOrder, StandingOrdersGetListUriParams>
    {
        public StandingOrdersDataOptions(ISessionState session) : base(new StandingOrdersGetListUriParams(), typeof(StandingOrderList))
        {
            PageSize = 10;
            SortBy = "order-number";
            SortOrder = "asc";
        }
    }
}
