using BelneTo.DEM.Payment.Models;

namespace BelneTo.DEM.Payment.Interfaces
{
    /// <summary>
    /// Currency exchange: selling foreign currency.
    /// </summary>
    public interface ICurrencyExchangeSellService : ICurrencyExchangeService<CurrencyExchangeSellTransferObject>
    {
    }
}
