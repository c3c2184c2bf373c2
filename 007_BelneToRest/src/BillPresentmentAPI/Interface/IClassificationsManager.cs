/*
 * Declares the classification reads for the bill presentment area: the full classification list
 * and one classification picked by URI parameters, each as a Task form and a blocking form. The
 * parameter and result types are the shared Common contracts also used by the other areas'
 * classification managers.
 */
using System.Threading.Tasks;
using Common = BelneTo.Rest.Common;

namespace BelneTo.Rest.BillPresentmentAPI.Interface
{
    public interface IClassificationsManager
    {
        /// <summary>
        /// No filter, paging or sorting is accepted for the list; include and trim alone shape it.
        /// </summary>
        Task<Common.DataContracts.ClassificationList> GetListAsync(Common.Context.ClientOperationContext operationContext, 
                                                                    Common.DataContracts.IncludeFields include, Common.DataContracts.ExcludeFields trim);
        Common.DataContracts.ClassificationList GetList(Common.Context.ClientOperationContext operationContext, 
                                                        Common.DataContracts.IncludeFields include, Common.DataContracts.ExcludeFields trim);

        /// <summary>
        /// One classification is chosen by ClassificationsGetUriParams, again with the field
        /// selectors only.
        /// </summary>
        Task<Common.DataContracts.Classification> GetAsync(Common.Context.ClientOperationContext operationContext, 
                                                                Common.DataContracts.ClassificationsGetUriParams classificationsGetUriParams, 
                                                                Common.DataContracts.IncludeFields include, Common.DataContracts.ExcludeFields trim);
        Common.DataContracts.Classification Get(Common.Context.ClientOperationContext operationContext, 
                                                Common.DataContracts.ClassificationsGetUriParams classificationsGetUriParams, 
                                                Common.DataContracts.IncludeFields include, Common.DataContracts.ExcludeFields trim);
    }
}
