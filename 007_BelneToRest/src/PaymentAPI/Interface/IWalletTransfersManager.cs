using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using System.Threading.Tasks;

namespace BelneTo.Rest.PaymentAPI.Interface
{
    /// <summary>
    /// Handles payment API wallet transfer requests.
    /// </summary>
    public interface IWalletTransfersManager
    {
        /// <summary>
        /// Initiate wallet transfer.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="walletTransfersInitiate">WalletTransfer object</param>
        /// <returns>Command Result</returns>
        Task<CommandResult> InitiateAsync(ClientOperationContext operationContext, WalletTransfer walletTransfersInitiate);

        /// <summary>
        /// Initiate wallet transfer.
        /// </summary>
        /// <param name="operationContext">Operation context</param>
        /// <param name="walletTransfersInitiate">WalletTransfer object</param>
        /// <returns>Command Result</returns>
        CommandResult Initiate(ClientOperationContext operationContext, WalletTransfer walletTransfersInitiate);
    }
}
