/*
 * Returns standing-order display settings by type name, building each entry on its first request
 * from the registered IStandingOrderDisplaySettings services and caching it in a static
 * dictionary.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using System.Collections.Generic;
using System.Linq;

namespace BelneTo.DEM.Payment.Usecases.StandingOrders
{
    public static class StandingOrdersDetailsDisplaySettingsProvider
    {
        private static readonly Dictionary<string, DisplaySettings<StandingOrder>> transactionDisplaySettings = new Dictionary<string, DisplaySettings<StandingOrder>>();

        private static IEnumerable<IStandingOrderDisplaySettings> settings = DEMApplication.Current
                .ResolveListOfServices<IStandingOrderDisplaySettings>();

        public static DisplaySettings<StandingOrder> GetByType(string type)
        {
            if (transactionDisplaySettings.ContainsKey(type))
            {
                return transactionDisplaySettings[type];
            }

            // Uses the first registered provider whose Name equals type, or the "Default" settings
            // when none matches, the list is null or GetSettings returns null; either way the
            // result is cached under the requested type.
            var typeSettings = 
                settings?.Where(t => t.Name == type).FirstOrDefault()
                ?.GetSettings()
                ?? new StandingOrderDisplaySettings("Default").GetSettings();

            transactionDisplaySettings.Add(type, typeSettings);
            return typeSettings;
        }
    }
}
