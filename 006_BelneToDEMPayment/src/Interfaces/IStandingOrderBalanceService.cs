using BelneTo.DEM.Payment.Models;

namespace BelneTo.DEM.Payment.Interfaces
{
    /// <summary>
    /// Standing order that makes balance transfers.
    /// </summary>
    public interface IStandingOrderBalanceService : IStandingOrderService<StandingOrderBalanceTransferObject>
    {
    }
}
