using BelneTo.DEM.Payment.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Interfaces
{
    /// <summary>
    /// Validates and sends a cross-border transfer.
    /// </summary>
    public interface ICrossBorderTransferService : IPaymentService<CrossBorderTransferObject, CrossBorderTransfer, CrossBorderTransfer>
    {
    }
}
