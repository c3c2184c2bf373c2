using BelneTo.DEM.Payment.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Interfaces
{
    /// <summary>
    /// Validates and sends a person-to-person transfer.
    /// </summary>
    public interface IP2PTransferService : IPaymentService<P2PTransferObject, P2pTransfer, P2pTransfer>
    {
    }
}
