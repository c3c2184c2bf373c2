/*
 * Declares issuer reads as Task and blocking pairs with matching parameters: a list and a single
 * issuer. The list takes IssuersGetListUriParams as its filter together with paging, sorting and
 * the include and trim selectors, while the single read needs only its URI parameters and the
 * selectors. Both members take the client operation context first.
 */
using System.Threading.Tasks;
using Common = BelneTo.Rest.Common;
using billModel = BelneTo.Rest.BillPresentmentAPI.DataContracts.Models;
using billUriParam = BelneTo.Rest.BillPresentmentAPI.DataContracts.UriParams;

namespace BelneTo.Rest.BillPresentmentAPI.Interface
{
    public interface IIssuersManager
    {
        /// <summary>
        /// Paging and sorting travel as separate Common objects, so the filter in the URI
        /// parameters, the page window and the order can each be set on their own.
        /// </summary>
        Task<billModel.IssuerList> GetListAsync(Common.Context.ClientOperationContext operationContext, 
                                                    billUriParam.IssuersGetListUriParams issuersGetListUriParams, 
                                                    Common.DataContracts.Paging paging, Common.DataContracts.Sorting sorting,
                                                    Common.DataContracts.IncludeFields include, Common.DataContracts.ExcludeFields trim);
        billModel.IssuerList GetList(Common.Context.ClientOperationContext operationContext, 
                                        billUriParam.IssuersGetListUriParams issuersGetListUriParams, 
                                        Common.DataContracts.Paging paging, Common.DataContracts.Sorting sorting, 
                                        Common.DataContracts.IncludeFields include, Common.DataContracts.ExcludeFields trim);

        /// <summary>
        /// Fetches one issuer through IssuersGetUriParams; no paging or sorting applies here.
        /// </summary>
        Task<billModel.Issuer> GetAsync(Common.Context.ClientOperationContext operationContext, 
                                            billUriParam.IssuersGetUriParams issuersGetUriParams, 
                                            Common.DataContracts.IncludeFields include, Common.DataContracts.ExcludeFields trim);
        billModel.Issuer Get(Common.Context.ClientOperationContext operationContext, 
                                billUriParam.IssuersGetUriParams issuersGetUriParams, 
                                Common.DataContracts.IncludeFields include, Common.DataContracts.ExcludeFields trim);
    }
}
