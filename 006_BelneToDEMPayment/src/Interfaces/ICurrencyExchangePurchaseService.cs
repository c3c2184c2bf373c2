using BelneTo.DEM.Payment.Models;

namespace BelneTo.DEM.Payment.Interfaces
{
    /// <summary>
    /// Currency exchange: buying foreign currency.
    /// </summary>
    public interface ICurrencyExchangePurchaseService : ICurrencyExchangeService<CurrencyExchangePurchaseTransferObject>
    {
    }
}
