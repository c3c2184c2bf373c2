using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Interfaces
{
    /// <summary>
    /// Validates and sends a standing order of the given transfer object type.
    /// </summary>
    public interface IStandingOrderService<TTransferObject> : IPaymentService<TTransferObject, InitiateStandingOrderCommand, InitiateStandingOrderCommand>
    {
    }
}
