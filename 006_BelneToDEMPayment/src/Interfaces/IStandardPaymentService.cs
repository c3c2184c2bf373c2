using BelneTo.DEM.Payment.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Interfaces
{
    /// <summary>
    /// Validates and sends a standard (credit transfer) payment.
    /// </summary>
    public interface IStandardPaymentService : IPaymentService<StandardPaymentTransferObject, CreditTransfer, CreditTransfer>
    {
    }
}
