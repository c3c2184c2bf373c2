/*
 * Exchange model fixed to Directions.Buy, which gives the kind "exchange-purchase-to".
 */
namespace BelneTo.DEM.Payment.Models
{
    public class CurrencyExchangePurchaseTransferObject : CurrencyExchangeTransferObject
    {
        public CurrencyExchangePurchaseTransferObject() : base(Directions.Buy)
        {
        }
    }
}
