using BelneTo.DEM.Core;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Usecases.StandingOrders
{
    /// <summary>
    /// Display settings of the standing order details of one kind, looked up by Name.
    /// </summary>
    public interface IStandingOrderDisplaySettings : IDisplaySettingsProvider<StandingOrder>
    {
    }
}
