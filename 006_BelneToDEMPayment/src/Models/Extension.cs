/*
 * Extension methods mapping a Directions value to strings; ConvertDirectionToKind produces the
 * kind that CurrencyExchangeTransferObject passes to the base constructor.
 */
namespace BelneTo.DEM.Payment.Models
{
    public static class Extension
    {
        /// <summary>
        /// Example: Directions.Sell returns "exchange-sell-to", the Kind of
        /// CurrencyExchangeSellTransferObject.
        /// </summary>
        public static string ConvertDirectionToKind(this Directions directions)
        {
            if (directions == Directions.Buy)
            {
                return "exchange-purchase-to";
            }
            if (directions == Directions.Sell)
            {
                return "exchange-sell-to";
            }
            if (directions == Directions.Conversion)
            {
                return "exchange-conversion";
            }
            // Any value other than Buy, Sell or Conversion gets an empty kind.
            return string.Empty;
        }

        public static string ConvertDirectionToString(this Directions directions)
        {
            if (directions == Directions.Buy)
            {
                return "sell";
            }
            if (directions == Directions.Sell)
            {
                return "purchase";
            }
            if (directions == Directions.Conversion)
            {
                return "conversion";
            }
            // Values outside the three handled directions also yield an empty string here.
            return string.Empty;
        }
    }
}
