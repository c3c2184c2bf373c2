using BelneTo.Rest.Common.Context;
using BelneTo.Rest.DialogAPI.DataContracts.Models.Segmentation;
using BelneTo.Rest.DialogAPI.DataContracts.UriParams.Segmentation;
using System.Threading.Tasks;

namespace BelneTo.Rest.DialogAPI.Interface
{
    /// <summary>
    /// Logic for UserSegmentation end-point
    /// </summary>
    public interface IUserSegmentationManager
    {
        /// <summary>
        /// Gets segment value for the specified customer
        /// </summary>
        /// <param name="operationContext">Operational context</param>
        /// <param name="uriParams">Get segment URI parameters</param>
        /// <returns>Returns segment value for the specified customer</returns>
        Task<CustomerSegment> GetForCustomerAsync(ClientOperationContext operationContext,
                                                    GetSegmentForCustomerUriParams uriParams);

        /// <summary>
        /// Synchronous implementation of GetForCustomer method
        /// </summary>
        ///<param name="operationContext">Operational context</param>
        /// <param name="uriParams">Get segment URI parameters</param>
        /// <returns>Returns segment value for the specified customer</returns>
        CustomerSegment GetForCustomer(ClientOperationContext operationContext,
                                        GetSegmentForCustomerUriParams uriParams);
    }
}
