/*
 * Looks up the details display settings for a transaction type name, resolving the registered
 * ITransactionDisplaySettings providers once and caching whatever each type name yields, including
 * the default settings used when no provider matches that name.
 */
using System.Collections.Generic;
using System.Linq;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
namespace BelneTo.DEM.AccountData.Usecases.Transactions
{
    public static class TransactionDetailsDisplaySettingsProvider
    {
        private static readonly Dictionary<string, DisplaySettings<Transaction>> transactionDisplaySettings = new Dictionary<string, DisplaySettings<Transaction>>();
        /// <summary>
        /// Resolved when the class is first used; providers registered after that are not seen.
        /// </summary>
        private static IEnumerable<ITransactionDisplaySettings> settings = DEMApplication.Current.ResolveListOfServices<ITransactionDisplaySettings>();

        public static DisplaySettings<Transaction> GetByType(string type)
        {
            if (transactionDisplaySettings.ContainsKey(type))
            {
                return transactionDisplaySettings[type];
            }
            else
            {
                var displaySettingsProvider = settings?.Where(t => t.Name == type)?.FirstOrDefault();
                var newSettings = displaySettingsProvider?.GetSettings();

                if (newSettings == null)
                {
                    newSettings = new TransactionDisplaySettings("Default").GetSettings();
                }

                // Fallback results are cached too, so an unmatched type keeps the default
                // settings; a null type throws already at ContainsKey.
                transactionDisplaySettings.Add(type, newSettings);
                return newSettings;
            }
        }
    }
}
