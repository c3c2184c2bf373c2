/*
 * Turns a transfer type name into display settings and caches them. The static constructor
 * resolves the registered ITransferDisplaySettings once. GetByType matches one by Name, falls back
 * to a "Default" settings object, and stores the result per type.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using System.Collections.Generic;
using System.Linq;

namespace BelneTo.DEM.Payment.Usecases.Transfers {
    public static class TransferDetailsDisplaySettingsProvider {
        /// <summary>
        /// Cache keyed by type string; unmatched types are cached with the fallback too.
        /// </summary>
        static readonly Dictionary<string, DisplaySettings<Rest.PaymentAPI.DataContracts.Models.Transfer>> transactionDisplaySettings;
        static IEnumerable<ITransferDisplaySettings> settings;

        static TransferDetailsDisplaySettingsProvider() {
            transactionDisplaySettings = new Dictionary<string, DisplaySettings<Rest.PaymentAPI.DataContracts.Models.Transfer>>();
            settings = DEMApplication.Current.ResolveListOfServices<ITransferDisplaySettings>();
        }

        public static DisplaySettings<Rest.PaymentAPI.DataContracts.Models.Transfer> GetByType(string type) {
            if(transactionDisplaySettings.ContainsKey(type))
                return transactionDisplaySettings[type];
            // The first registration whose Name equals type wins; a null list goes straight to the
            // fallback.
            var setting = settings?.Where(t => t.Name == type).FirstOrDefault()?.GetSettings();

            if(setting == default)
                setting = new TransferDisplaySettings("Default").GetSettings();

            transactionDisplaySettings.Add(type, setting);
            return setting;
        }
    }
}
