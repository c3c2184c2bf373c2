/*
 * Works out which account the currency exchange orders screen should show. Parameters that are
 * already of this type pass through unchanged. Otherwise the account-number entry decides: a value
 * equal to the key's own name means the session's default account, and any other non-blank value
 * is used as given. All remaining cases take the number from the session.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Usecases.CurrencyExchangeOrders
{
    public class CurrencyExchangeOrdersNavigationParams : NavigationParameters<BelneTo.Rest.AccountDataAPI.DataContracts.Models.Account>
    {
        public string AccountNumber { get; set; }
        public string Statuses { get; set; }

        public static CurrencyExchangeOrdersNavigationParams GetNavigationParameters(NavigationParameters navigationParameters, ISessionState session)
        {
            if (navigationParameters is CurrencyExchangeOrdersNavigationParams navParams)
                return navParams;

            if (navigationParameters != null)
            {
                if (navigationParameters.ContainsKey(Global.KNOWN_NAVIGATION_PARAMETERS_ACCOUNT_NUMBER))
                {
                    var accountNumber = navigationParameters.GetValue<string>(Global.KNOWN_NAVIGATION_PARAMETERS_ACCOUNT_NUMBER);
                    // The key constant doubles as the value meaning "use the default account". If
                    // the session holds no wrapped account, the check below also fails, so control
                    // reaches the session fallback.
                    if (accountNumber == Global.KNOWN_NAVIGATION_PARAMETERS_ACCOUNT_NUMBER)
                    {
                        var defaultAccount = session.GetData<DataObject<BelneTo.Rest.AccountDataAPI.DataContracts.Models.Account>>();
                        if (defaultAccount != null)
                        {
                            // Only this branch fills Data, so the caller also receives the full
                            // account object.
                            return new CurrencyExchangeOrdersNavigationParams
                            {
                                Data = defaultAccount,
                                AccountNumber = defaultAccount.Value.AccountNumber,
                            };
                        }
                    }

                    if (!string.IsNullOrWhiteSpace(accountNumber)
                        && accountNumber != Global.KNOWN_NAVIGATION_PARAMETERS_ACCOUNT_NUMBER)
                    {
                        return new CurrencyExchangeOrdersNavigationParams
                        {
                            AccountNumber = accountNumber
                        };
                    }
                }
            }


            // This is reached for null parameters, a missing key or a blank value. AccountNumber
            // stays null when the session holds neither a wrapped nor a bare account.
            return new CurrencyExchangeOrdersNavigationParams
            {
                AccountNumber = session.GetData<DataObject<BelneTo.Rest.AccountDataAPI.DataContracts.Models.Account>>()?.Value?.AccountNumber ?? 
                                session.GetData<BelneTo.Rest.AccountDataAPI.DataContracts.Models.Account>()?.AccountNumber
            };
        }
    }
}
