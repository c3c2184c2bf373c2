/*
 * Declares a read-only listing of public beneficiaries, as an awaitable and a blocking call.
 */
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.PaymentAPI.Interface
{
    public interface IPublicBeneficiariesManager
    {
        /// <summary>
        /// Yields the same BeneficiaryList type as the personal beneficiaries list, with
        /// PublicBeneficiariesGetListUriParams filters plus paging, sorting and field selectors.
        /// </summary>
        Task<BeneficiaryList> GetListAsync(ClientOperationContext operationContext, PublicBeneficiariesGetListUriParams publicBeneficiariesGetListUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);

        BeneficiaryList GetList(ClientOperationContext operationContext, PublicBeneficiariesGetListUriParams publicBeneficiariesGetListUriParams, Paging paging, Sorting sorting, IncludeFields include, ExcludeFields trim);
    }
}
