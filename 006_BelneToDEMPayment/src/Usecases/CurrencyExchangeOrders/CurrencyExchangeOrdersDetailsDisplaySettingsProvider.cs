/*
 * Maps an order type name to the display settings used for order details and caches each result.
 * The settings providers are resolved once, when the class is first used. A type with no provider
 * of that Name falls back to a new "Default" settings object, and that object is then cached under
 * the type as well.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.Rest.ExchangeAPI.DataContracts.Models;
using System.Collections.Generic;
using System.Linq;

namespace BelneTo.DEM.Payment.Usecases.CurrencyExchangeOrders
{
    public static class CurrencyExchangeOrdersDetailsDisplaySettingsProvider
    {
        private static readonly Dictionary<string, DisplaySettings<ExchangeOrder>> transactionDisplaySettings;
        private static IEnumerable<IExchangeOrderDisplaySettings> settings;

        static CurrencyExchangeOrdersDetailsDisplaySettingsProvider()
        {
            transactionDisplaySettings = new Dictionary<string, DisplaySettings<ExchangeOrder>>();
            settings = DEMApplication.Current.ResolveListOfServices<IExchangeOrderDisplaySettings>();
        }

        /// <summary>
        /// Every later call for a type returns the same cached instance, so changes a caller makes
        /// to it persist. A null type throws from the dictionary lookup.
        /// </summary>
        public static DisplaySettings<ExchangeOrder> GetByType(string type)
        {
            if (transactionDisplaySettings.ContainsKey(type))
            {
                return transactionDisplaySettings[type];
            }
            else
            {
                // Only the first provider whose Name matches is used. If there are no providers,
                // or none match, the result is null and the default is used.
                var s = settings?.Where(t => t.Name == type)?.FirstOrDefault()?.GetSettings();

                if (s == null)
                {
                    s = new CurrencyExchangeOrdersDisplaySettings("Default").GetSettings();
                }

                transactionDisplaySettings.Add(type, s);


                return s;
            }
        }
    }
}
