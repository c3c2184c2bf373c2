/*
 * Exchange model fixed to Directions.Conversion, which gives the kind "exchange-conversion".
 */
namespace BelneTo.DEM.Payment.Models
{
    public class CurrencyConversionTransferObject : CurrencyExchangeTransferObject
    {
        public CurrencyConversionTransferObject() : base(Directions.Conversion)
        {
        }
    }
}
