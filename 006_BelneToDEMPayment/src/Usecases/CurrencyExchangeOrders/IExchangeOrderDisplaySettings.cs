using BelneTo.DEM.Core;
using BelneTo.Rest.ExchangeAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Usecases.CurrencyExchangeOrders
{
    /// <summary>
    /// Display settings of the exchange order details of one kind, looked up by Name.
    /// </summary>
    public interface IExchangeOrderDisplaySettings : IDisplaySettingsProvider<ExchangeOrder>
    {
    }
}
