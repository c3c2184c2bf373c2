/*
 * Exchange model fixed to Directions.Sell, which gives the kind "exchange-sell-to".
 */
namespace BelneTo.DEM.Payment.Models
{
    public class CurrencyExchangeSellTransferObject : CurrencyExchangeTransferObject
    {
        public CurrencyExchangeSellTransferObject() : base(Directions.Sell)
        {
        }
    }
}
