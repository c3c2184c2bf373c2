/*
 * Declares a read-only listing of purpose codes in awaitable and blocking forms.
 */
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.PaymentAPI.Interface
{
    public interface IPurposeCodesManager
    {
        /// <summary>
        /// Takes PurposeCodesGetListUriParams filters plus the shared Paging, Sorting,
        /// IncludeFields and ExcludeFields arguments and returns a PurposeCodeList.
        /// </summary>
        Task<PurposeCodeList> GetListAsync(ClientOperationContext operationContext, PurposeCodesGetListUriParams purposeCodesGetListUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);

        PurposeCodeList GetList(ClientOperationContext operationContext, PurposeCodesGetListUriParams purposeCodesGetListUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);
    }
}
