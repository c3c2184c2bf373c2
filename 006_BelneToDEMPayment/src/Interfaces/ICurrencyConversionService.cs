using BelneTo.DEM.Payment.Models;

namespace BelneTo.DEM.Payment.Interfaces
{
    /// <summary>
    /// Currency exchange: converting between two foreign currencies.
    /// </summary>
    public interface ICurrencyConversionService : ICurrencyExchangeService<CurrencyConversionTransferObject>
    {
    }
}
