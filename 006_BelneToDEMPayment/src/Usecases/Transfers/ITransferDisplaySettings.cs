using BelneTo.DEM.Core;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Usecases.Transfers
{
    /// <summary>
    /// Display settings of the transfer details of one kind, looked up by Name.
    /// </summary>
    public interface ITransferDisplaySettings : IDisplaySettingsProvider<Transfer>
    {
    }
}
