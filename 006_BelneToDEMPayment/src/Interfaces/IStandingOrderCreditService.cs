using BelneTo.DEM.Payment.Models;

namespace BelneTo.DEM.Payment.Interfaces
{
    /// <summary>
    /// Standing order that makes credit transfers.
    /// </summary>
    public interface IStandingOrderCreditService : IStandingOrderService<StandingOrderCreditTransferObject>
    {
    }
}
