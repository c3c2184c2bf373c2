/*
 * Declares the classification reads for the arrangement area: the whole classification list and
 * one classification chosen by URI parameters, each offered as a Task form and a blocking form.
 * The parameter and result types come from the shared Common data contracts, so the same models
 * appear in the other areas' classification managers.
 */
using System.Threading.Tasks;
using Common = BelneTo.Rest.Common;

namespace BelneTo.Rest.ArrangementAPI.Interface
{
    public interface IClassificationsManager
    {
        /// <summary>
        /// The list read takes no filter, paging or sorting; only the include and trim selectors
        /// shape the result.
        /// </summary>
        Task<Common.DataContracts.ClassificationList> GetListAsync(Common.Context.ClientOperationContext operationContext, 
                                                                        Common.DataContracts.IncludeFields include, Common.DataContracts.ExcludeFields trim);
        Common.DataContracts.ClassificationList GetList(Common.Context.ClientOperationContext operationContext, 
                                                            Common.DataContracts.IncludeFields include, Common.DataContracts.ExcludeFields trim);

        /// <summary>
        /// Picks one classification through the shared ClassificationsGetUriParams, again with only
        /// the field selectors.
        /// </summary>
        Task<Common.DataContracts.Classification> GetAsync(Common.Context.ClientOperationContext operationContext, 
                                                                Common.DataContracts.ClassificationsGetUriParams classificationsGetUriParams, 
                                                                Common.DataContracts.IncludeFields include, Common.DataContracts.ExcludeFields trim);
        Common.DataContracts.Classification Get(Common.Context.ClientOperationContext operationContext, 
                                                    Common.DataContracts.ClassificationsGetUriParams classificationsGetUriParams, 
                                                    Common.DataContracts.IncludeFields include, Common.DataContracts.ExcludeFields trim);
    }
}
