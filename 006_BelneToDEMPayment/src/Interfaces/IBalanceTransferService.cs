using BelneTo.DEM.Payment.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Interfaces
{
    /// <summary>
    /// Validates and sends a balance transfer between own accounts.
    /// </summary>
    public interface IBalanceTransferService : IPaymentService<BalanceTransferTransferObject, BalanceTransfer, BalanceTransfer>
    {
    }
}
