using BelneTo.DEM.Core.Models;

namespace BelneTo.DEM.Payment
{
    /// <summary>
    /// Texts of the amounts of the payment contracts, formatted as ACurrency formats them; a null
    /// amount gives null.
    /// </summary>
    public static class CurrencyExtensions
    {
        /// <summary>
        /// The amount without its currency code.
        /// </summary>
        public static string FormatAmount(this BelneTo.Rest.PaymentAPI.DataContracts.Models.Currency currency)
        {
            return ((ACurrency)currency)?.FormatAmount();
        }

        /// <summary>
        /// The amount without its currency code.
        /// </summary>
        public static string FormatAmount(this BelneTo.Rest.ExchangeAPI.DataContracts.Models.Currency currency)
        {
            return ((ACurrency)currency)?.FormatAmount();
        }

        /// <summary>
        /// The amount with its currency code.
        /// </summary>
        public static string ToCurrencyString(this BelneTo.Rest.BillPresentmentAPI.DataContracts.Models.Currency currency)
        {
            return ((ACurrency)currency)?.ToString();
        }
    }
}
