/*
 * Supplies default options for listing transfers: a new TransfersGetListUriParams, TransferList as
 * the result type, ten items per page, sorted by value-date descending.
 */
using BelneTo.DEM.Core;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.UriParams;

namespace BelneTo.DEM.Payment.Usecases.Transfers
{
    public class TransferDataOptions : DataSourceOptions<Transfer, TransfersGetListUriParams>
    {
        public TransferDataOptions()
            : base(new TransfersGetListUriParams(), typeof(TransferList))
        {
            PageSize = 10;
            SortBy = "value-date";
            SortOrder = "desc";   
        }
    }
}
