/*
 * Declares a single read operation that lists incoming cross-border transfers, as an awaitable and
 * a blocking variant.
 */
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.PaymentAPI.Interface
{
    public interface IIncomingTransfersManager
    {
        /// <summary>
        /// Results are shaped by IncomingTransfersGetListUriParams filters plus Paging, Sorting and
        /// include/trim field selectors, and come back as an IncomingCrossBorderTransferList.
        /// </summary>
        Task<IncomingCrossBorderTransferList> GetListAsync(ClientOperationContext operationContext, IncomingTransfersGetListUriParams incomingTransfersGetListUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);

        IncomingCrossBorderTransferList GetList(ClientOperationContext operationContext, IncomingTransfersGetListUriParams incomingTransfersGetListUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);
    }
}
