/*
 * Works out the parameters for the transfer screen from whatever navigation parameters arrive,
 * falling back to session state. An already typed instance is returned unchanged. A raw
 * account-number entry is then checked. A value equal to the key constant itself means the account
 * is taken from the session's DataObject<Account>. Any other non-blank value is used directly as
 * the account number. Every other case takes the account number from the session.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.Services;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Usecases.Transfers
{
    public class TransferNavigationParams : NavigationParameters<Account>
    {
        public string AccountNumber { get; set; }
        public string Kind { get; set; }

        public static TransferNavigationParams GetNavigationParameters(NavigationParameters navigationParameters, ISessionState session)
        {
            if (navigationParameters is TransferNavigationParams transferNavigationParams)
            {
                return transferNavigationParams;
            }

            if (navigationParameters is not null)
            {
                if (navigationParameters.ContainsKey(Global.KNOWN_NAVIGATION_PARAMETERS_ACCOUNT_NUMBER))
                {
                    var accountNumber = navigationParameters.GetValue<string>(Global.KNOWN_NAVIGATION_PARAMETERS_ACCOUNT_NUMBER);
                    // Only in this branch is Data filled in. If the session holds no
                    // DataObject<Account>, control skips the next check and reaches the final
                    // fallback.
                    if (accountNumber == Global.KNOWN_NAVIGATION_PARAMETERS_ACCOUNT_NUMBER)
                    {
                        var dataObject = session.GetData<DataObject<Account>>();
                        if (dataObject is not null)
                        {
                            return new TransferNavigationParams
                            {
                                Data = dataObject,
                                AccountNumber = dataObject.Value.AccountNumber,
                            };
                        }
                    }
                    // Excluding the key constant keeps it from being used as a literal account
                    // number. Null or whitespace values fall through to the session lookup.
                    if (!string.IsNullOrWhiteSpace(accountNumber) && accountNumber != Global.KNOWN_NAVIGATION_PARAMETERS_ACCOUNT_NUMBER)
                    {
                        return new TransferNavigationParams
                        {
                            AccountNumber = accountNumber,
                        };
                    }
                }
            }
            // Otherwise, try to find the account number in the session
            return new TransferNavigationParams
            {
                AccountNumber = session.GetData<DataObject<Account>>()?.Value?.AccountNumber ?? session.GetData<Account>()?.AccountNumber,
            };
        }
    }
}
