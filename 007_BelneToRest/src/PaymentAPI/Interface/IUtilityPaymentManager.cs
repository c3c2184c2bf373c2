using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using System.Threading.Tasks;

namespace BelneTo.Rest.PaymentAPI.Interface
{
    /// <summary>
    /// Handles payment API utility payment requests.
    /// </summary>
    internal interface IUtilityPaymentManager
    {
        /// <summary>
        /// Initiate utility payment.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="utilityPaymentsInitiate">UtilityPayment object</param>
        /// <returns>Command Result</returns>
        Task<CommandResult> UtilityPaymentsInitiateAsync(ClientOperationContext operationContext, UtilityPayment utilityPaymentsInitiate);

        /// <summary>
        /// Validates the specified utility payment data.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="utilityPaymentsValidate">UtilityPayment object</param>
        /// <returns>Command Result</returns>
        Task<CommandResult> UtilityPaymentsValidateAsync(ClientOperationContext operationContext, UtilityPayment utilityPaymentsValidate);
    }
}
