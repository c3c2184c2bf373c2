using BelneTo.DEM.Core.Validations;

namespace BelneTo.DEM.Payment.Interfaces
{
    /// <summary>
    /// Field rules of a currency exchange order.
    /// </summary>
    public interface ICurrencyExchangeValidate : IAbstractValidator
    {
    }
}
