using BelneTo.Rest.ExchangeAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Interfaces
{
    /// <summary>
    /// Validates and sends a currency exchange order of the given transfer object type.
    /// </summary>
    public interface ICurrencyExchangeService<TTransferObject> : IPaymentService<TTransferObject, InitiateOrderCommand, ValidateOrderRequest>
    {
    }
}
