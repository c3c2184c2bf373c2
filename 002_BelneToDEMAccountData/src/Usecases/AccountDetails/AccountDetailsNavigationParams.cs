/*
 * Turns generic navigation parameters into account-details parameters. Typed parameters pass
 * through unchanged. Otherwise the account number entry decides the result: either the account
 * held in the session or the raw number. If neither applies, the result is null.
 */
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;

namespace BelneTo.DEM.AccountData.Usecases.AccountDetails
{
    public class AccountDetailsNavigationParams : NavigationParameters<Account>
    {
        public string AccountNumber { get; set; }

        public static AccountDetailsNavigationParams GetNavigationParameters(NavigationParameters navigationParameters, ISessionState session)
        {
            if (navigationParameters is AccountDetailsNavigationParams accountDetailsParams)
            {
                return accountDetailsParams;
            }
            else
            {
                if (navigationParameters != null)
                {
                    if (navigationParameters.ContainsKey(Global.KNOWN_NAVIGATION_PARAMETERS_ACCOUNT_NUMBER))
                    {
                        var accountNumber = navigationParameters.GetValue<string>((Global.KNOWN_NAVIGATION_PARAMETERS_ACCOUNT_NUMBER));
                        // A value equal to the key constant itself means "use the account stored
                        // in the session" rather than a real account number.
                        if (accountNumber == Global.KNOWN_NAVIGATION_PARAMETERS_ACCOUNT_NUMBER)
                        {
                            // Data and AccountNumber both come from the session object. If the
                            // session holds no account, control falls to the next check, which
                            // rejects the constant, so the method returns null.
                            if (session.GetData<DataObject<Account>>() is DataObject<Account> objectTosend && objectTosend is not null)
                            {
                                return new AccountDetailsNavigationParams()
                                {
                                    Data = objectTosend,
                                    AccountNumber = objectTosend.Value.AccountNumber
                                };
                            }
                        }
                        // A real number such as "12345" gives parameters with only AccountNumber
                        // set and no Data. Blank or whitespace values fall through to null.
                        if (!string.IsNullOrWhiteSpace(accountNumber) && accountNumber != Global.KNOWN_NAVIGATION_PARAMETERS_ACCOUNT_NUMBER)
                        {
                            return new AccountDetailsNavigationParams() { AccountNumber = accountNumber };
                        }
                    }
                }
            }
            // Also reached for null input, for a missing key, and for the session sentinel when
            // the session holds no account.
            return null;
        }
    }
}
