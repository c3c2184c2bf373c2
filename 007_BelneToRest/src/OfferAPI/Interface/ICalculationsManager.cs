using System.Threading.Tasks;
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.OfferAPI.DataContracts.Models;

namespace BelneTo.Rest.OfferAPI.Interface
{
    /// <summary>
    /// Calculations service interface.
    /// </summary>
    public interface ICalculationsManager
    {
        /// <summary>
        /// Services the fee asynchronous.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session).</param>
        /// <param name="calculationsServiceFee">Service fee calculation request.</param>
        /// <returns>Returns object containing result of calculation.</returns>
        Task<ServiceFeeCalculation> ServiceFeeAsync(ClientOperationContext operationContext, ServiceFeeRequest calculationsServiceFee);

        /// <summary>
        /// Services the fee.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session).</param>
        /// <param name="calculationsServiceFee">Service fee calculation request.</param>
        /// <returns>Returns object containing result of calculation.</returns>
        ServiceFeeCalculation ServiceFee(ClientOperationContext operationContext, ServiceFeeRequest calculationsServiceFee);

        /// <summary>
        /// Transactions the fee asynchronous.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session).</param>
        /// <param name="calculationsTransactionFee">Transaction fee calculation request.</param>
        /// <returns>Returns object containing result of calculation.</returns>
        Task<TransactionFeeCalculation> TransactionFeeAsync(ClientOperationContext operationContext, TransactionFeeRequest calculationsTransactionFee);

        /// <summary>
        /// Transactions the fee.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session).</param>
        /// <param name="calculationsTransactionFee">Transaction fee calculation request.</param>
        /// <returns>Returns object containing result of calculation.</returns>
        TransactionFeeCalculation TransactionFee(ClientOperationContext operationContext, TransactionFeeRequest calculationsTransactionFee);

        /// <summary>
        /// Prepare deposit offer text.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session).</param>
        /// <param name="depositOfferTextRequest">Deposit offer text preparation request.</param>
        /// <returns>Returns object containing result of preparation.</returns>
        DepositOfferText PrepareDepositOfferText(ClientOperationContext operationContext, DepositOfferTextRequest depositOfferTextRequest);

        /// <summary>
        /// Prepare deposit offer text.
        /// </summary>
        /// <param name="operationContext">Execution context of the operation (client credentials, user credentials, session).</param>
        /// <param name="depositOfferTextRequest">Deposit offer text preparation request.</param>
        /// <returns>Returns object containing result of preparation.</returns>
        Task<DepositOfferText> PrepareDepositOfferTextAsync(ClientOperationContext operationContext, DepositOfferTextRequest depositOfferTextRequest);
    }

}
