using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.UriParams;
using System.Threading.Tasks;

namespace BelneTo.Rest.PaymentAPI.Interface
{
    /// <summary>
    /// Handles payment API working day requests.
    /// </summary>
    public interface IWorkingDaysManager
    {
        /// <summary>
        /// Gets a WorkingDay object using the specified parameters.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="workingDaysGetNextUriParams">URI parameters</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>WorkingDay object</returns>
        Task<WorkingDay> GetNextAsync(ClientOperationContext operationContext, WorkingDaysGetNextUriParams workingDaysGetNextUriParams, IncludeFields include, ExcludeFields trim);

        /// <summary>
        /// Gets a WorkingDay object using the specified parameters.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="workingDaysGetNextUriParams">URI parameters</param>
        /// <param name="include">List of fields the client wants to explicitly include in the response</param>
        /// <param name="trim">List of fields the client does not want to be returned back as part of the response</param>
        /// <returns>WorkingDay object</returns>
        WorkingDay GetNext(ClientOperationContext operationContext, WorkingDaysGetNextUriParams workingDaysGetNextUriParams, IncludeFields include, ExcludeFields trim);
    }
}
