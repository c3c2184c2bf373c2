using BelneTo.DEM.Payment.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Interfaces
{
    /// <summary>
    /// Validates and sends a mobile top-up.
    /// </summary>
    public interface ITopUpTransferService : IPaymentService<TopUpTransferObject, TopUpTransfer, TopUpTransfer>
    {
    }
}
