/*
 * Builds the account and card tiles a mobile banking app shows, from account, arrangement, card
 * and authorization data held in the session, and fetches from the REST API only what the session
 * lacks. GetListAsync loads accounts and cards if needed, and CreateInnerAccountList pairs each
 * visible arrangement with its accounts and cards as tuples. CreateDataObject then turns each
 * tuple into a DataObject whose named properties carry formatted balances, names, images and card
 * details, sorted by account kind. GetDataAsync, LoadAdditionalData, the currency switch and the
 * nickname and image updates work on those objects afterwards. State shared across calls lives in
 * the session and in per-instance caches, such as missing profiles, authorized accounts per user
 * and service code, cards, and arrangements treated as current accounts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.UriParams;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.ContentAPI.DataContracts.Models;
using BelneTo.Rest.DeviceAPI.DataContracts.Models;
using BelneTo.Rest.DeviceAPI.DataContracts.UriParams;
using BelneTo.Rest.ArrangementAPI.DataContracts.Models;
using BelneTo.Rest.ArrangementAPI.DataContracts.UriParams;
using BelneTo.Rest.EntitlementsAPI.DataContracts.Models;
using BelneTo.Rest.PartyAPI.DataContracts.Models;
using BelneTo.Rest.ProfileAPI.DataContracts.Models;
using BelneTo.Rest.ProfileAPI.DataContracts.UriParams;
using Xamarin.Forms;
using Plugin.Media;
using Plugin.Media.Abstractions;
using static BelneTo.DEM.Core.Global;
using Account = BelneTo.Rest.AccountDataAPI.DataContracts.Models.Account;
using Party = BelneTo.Rest.PartyAPI.DataContracts.Models.Party;

namespace BelneTo.DEM.AccountData.Services
{
    /// <summary>
    /// Serves account lists, single-account detail, image and nickname updates and currency
    /// switching over one set of injected services, and keeps small per-instance caches between
    /// calls.
    /// </summary>
    public class AccountService : IAccountService, IApplicationService, IMultiCurrencyAccountService
    {
        /// <summary>
        /// REST client used for every remote call: profiles, installment plans, cards, accounts,
        /// content upload and images.
        /// </summary>
        protected readonly IApiClient apiClient = null;
        /// <summary>
        /// Optional logger; the constructor stores it without a null check, and it is used when
        /// building a tile list fails.
        /// </summary>
        protected readonly IDebugService debug = null;
        protected readonly IConfiguration configuration = null;
        protected readonly ITranslation translation = null;
        /// <summary>
        /// Used only to show the currency pop-up menu.
        /// </summary>
        protected readonly IDeviceService device = null;
        /// <summary>
        /// Session store that holds accounts, arrangements, cards, party, authorized accounts and
        /// the cached tile list, and supplies the user id for per-user keys.
        /// </summary>
        protected readonly ISessionState session;
        /// <summary>
        /// Image cache that maps an image URI to its Base64 content; it is stored without a Guard
        /// check.
        /// </summary>
        protected readonly ICache cache = null;

        /// <summary>
        /// Suffix words for loan terms and interest rates; Translate replaces these defaults with
        /// translated text in the constructor and again on each language change.
        /// </summary>
        protected String monthly = "monthly";
        protected String yearly = "yearly";
        /// <summary>
        /// Arrangement numbers whose profile request returned no data, keyed by user id, so
        /// LoadProfileArrangement does not ask for them again while this instance lives.
        /// </summary>
        protected Dictionary<String, List<String>> notFoundProfileArrangements = new Dictionary<String, List<String>>();
        /// <summary>
        /// Authorized account numbers keyed by GetUserCacheKey(serviceCode), filled once per key by
        /// GetAuthorizedAccountsFor.
        /// </summary>
        protected Dictionary<string, List<string>> AuthorizedAccountsByServiceCode = new Dictionary<string, List<string>>();


        protected List<Func<DataObject<Account>, Task<Boolean>>> imagTeasks = new List<Func<DataObject<Account>, Task<Boolean>>>();
        /// <summary>
        /// Arrangements whose product code is in the configured current-account list;
        /// IsCurrentAccount fills it lazily and rebuilds it only while it is empty.
        /// </summary>
        protected List<BelneTo.Rest.ArrangementAPI.DataContracts.Models.Arrangement> arrangementListOfCurrentAccounts = new List<BelneTo.Rest.ArrangementAPI.DataContracts.Models.Arrangement>();

        /// <summary>
        /// Payment cards matched to card access arrangements; filled from session devices or by
        /// LoadCardList.
        /// </summary>
        protected List<PaymentCard> Cards;

        public AccountService(IApiClient apiClient, ISessionState session, IConfiguration configuration, ITranslation translation, IDebugService debug,
            IDeviceService device, ICache cache)
        {
            // Each required dependency goes through Guard.ArgumentNotNull, and the field takes the
            // value it returns.
            this.apiClient = Guard.ArgumentNotNull(apiClient, nameof(apiClient));
            this.session = Guard.ArgumentNotNull(session, nameof(session));
            this.configuration = Guard.ArgumentNotNull(configuration, nameof(configuration));
            this.translation = Guard.ArgumentNotNull(translation, nameof(translation));
            this.device = Guard.ArgumentNotNull(device, nameof(device));
            this.cache = cache;

            // OPTIONAL
            this.debug = debug;

            // Translation runs before the event subscription, so the suffix words are already
            // translated when the first list is built, and every later language change refreshes
            // them.
            Translate();
            this.translation.LanguageChanged += Translation_LanguageChanged;

        }

        /// <summary>
        /// Holds the bytes of the last photo picked in UpdateAccountImage; that stream is what gets
        /// uploaded.
        /// </summary>
        protected MemoryStream MStream { get; set; }

        /// <summary>
        /// The photo last returned by the media picker, or null if the user picked nothing.
        /// </summary>
        public MediaFile SelectedFile { get; set; }

        /// <summary>
        /// Translates with the translation service and fills the internal variables.
        /// </summary>
        protected virtual void Translate()
        {
            // Only these two words are translated here; the rest of the text is translated where
            // each property is set.
            monthly = this.translation.Translate("core_monthly");
            yearly = this.translation.Translate("core_yearly");
        }

        /// <summary>
        /// Called when [language changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="LanguageChangedEventArgs"/> instance containing the event data.</param>
        protected virtual void Translation_LanguageChanged(object sender, LanguageChangedEventArgs e)
        {
            // Keeps the loan-term and interest-rate suffixes in the current language; tiles
            // already built keep their old text until they are rebuilt.
            Translate();
        }

        /// <summary>
        /// Picks the tile for the session's default account of the given scope and falls back to
        /// the first tile. Returns null when accounts is null.
        /// </summary>
        public virtual DataObject<Account> GetDefaultAccount(string scope, RangedObservableCollection<DataObject<Account>> accounts = null)
        {
            DataObject<Account> result = null;

            Account acct = session.GetDefaultAccount(scope);
            if (acct != null && accounts != null)
            {
                // Tiles of kind "debit-card-account" are card clones made in
                // CreateInnerAccountList and share their account number with the real account, so
                // they are skipped to land on the account tile itself.
                result = accounts.Where(t => t.Value.AccountNumber == acct.AccountNumber && t.Value.Kind != "debit-card-account").FirstOrDefault();
            }

            // Covers both a scope without a default and a default account that is not among the
            // tiles.
            if (result == null && accounts != null)
            {
                result = accounts.FirstOrDefault();
            }

            return result;

        }

        /// <summary>
        /// The account most recently resolved by GetDataAsync.
        /// </summary>
        protected Account SelectedAccount { get; set; }

        /// <summary>
        /// Gets the account data asynchronous.
        /// </summary>
        /// <param name="accountNumber">The account number.</param>
        /// <param name="onData">On data with some test</param>
        /// <returns>
        /// True if all data is retreived, false if there is some data missing
        /// </returns>
        public virtual async Task<bool> GetDataAsync(string accountNumber, DataObject<Account> data = null, Action<DataObject<Account>> onData = null)
        {
            DataObject<Account> account = Transform(data);
            if (account.HasValue())
            {
                this.SelectedAccount = account.Value; 
                // Awaited before onData so the callback sees the profile and installment
                // properties already filled.
                await LoadAdditionalData(account);
                onData?.Invoke(account);
                return true;
            }
            else
            {
                account = Transform(data);
                if (!account.HasValue())
                {
                    // Reads only the session account list, so an account not loaded yet yields
                    // null and a false result.
                    Account accountData = await LoadData(accountNumber);
                    if (accountData != null)
                    {
                        this.SelectedAccount = accountData; 
                        onData?.Invoke(Transform(new DataObject<Account>(accountData)));
                        return true;
                    }
                    return false;
                }
                else
                {
                    await LoadAdditionalData(account);
                    onData?.Invoke(account);
                    return false;
                }
            }
        }

        /// <summary>
        /// Transforms the data object.
        /// </summary>
        /// <param name="data">The data.</param>
        protected virtual DataObject<Account> Transform(DataObject<Account> data)
        {
            return data;
        }

        /// <summary>
        /// Loads the profile arrangement.
        /// </summary>
        /// <param name="arrangementNumber">The arrangement number.</param>
        /// <returns></returns>
        protected virtual async Task<ArrangementProfile> LoadProfileArrangement(String arrangementNumber)
        {
            // The negative cache is keyed by the current user id, so another user in the same
            // instance still queries the server.
            if (notFoundProfileArrangements.ContainsKey(session.UserId))
            {
                if (notFoundProfileArrangements[session.UserId].Where(t => t == arrangementNumber).Any())
                {
                    return null;
                }
            }

            var result = await apiClient.GetAsync<ArrangementProfile, ArrangementProfilesGetUriParams>(
                new RequestData<ArrangementProfilesGetUriParams>("v1/profile/arrangement-profiles/{arrangement-number}",
                new ArrangementProfilesGetUriParams
                {
                    ArrangementNumber = arrangementNumber
                })
            );

            // Only an empty response is recorded as a miss; a returned profile is not cached here.
            if (!result.HasData())
            {
                if (notFoundProfileArrangements.ContainsKey(session.UserId))
                {
                    notFoundProfileArrangements[session.UserId].Add(arrangementNumber);
                }
                else
                {
                    notFoundProfileArrangements.Add(session.UserId, new List<string>() { arrangementNumber });
                }
            }
            else
            {
                return result.Data;
            }
            return null;
        }

        /// <summary>
        /// Loads the installment plan asynchronous.
        /// </summary>
        /// <param name="arrangementNumber">The arrangement number.</param>
        /// <param name="kind">The kind.</param>
        /// <returns></returns>
        protected virtual async Task<InstallmentPlan> LoadInstallmentPlan(string arrangementNumber, string kind)
        {
            if (String.IsNullOrWhiteSpace(arrangementNumber) || String.IsNullOrWhiteSpace(kind)
                 || !(kind == "term-loan-account" ||
                     kind == "credit-facility" ||
                     kind == "credit-card-account"))
            {
                return null;
            }
            var result = await apiClient.GetAsync<InstallmentPlan, ArrangementsGetPlanUriParams>(
                new RequestData<ArrangementsGetPlanUriParams>("v1/arrangement/arrangements/{arrangement-number}/installment-plan",
                new ArrangementsGetPlanUriParams
                {
                    ArrangementNumber = arrangementNumber
                })
            );

            if (result.HasData())
            {
                return result.Data;
            }

            return null;
        }

        /// <summary>
        /// Gets the account list asynchronous.
        /// </summary>
        /// <param name="accList">The acc list.</param>
        /// <param name="onData">On data with Observable Collection</param>
        /// <returns></returns>
        public virtual async Task<Boolean> GetListAsync(List<string> accList = null, string serviceCode = null, Action<RangedObservableCollection<DataObject<Account>>> onData = null)
        {
            // RESPONSE
            List<string> authorizedAccounts = null;
            List<Account> accountList = session.GetData<List<Account>>();

            if (Cards == null)
            {
                // Reuses devices already in the session, so the card match in
                // CreateInnerAccountList works even when the account list came from the session.
                Cards = session.GetData<IssuedDeviceList>()?.Devices?.OfType<PaymentCard>().ToList();
            }

            // Account and card lists are loaded only when the session holds no accounts. After
            // loading, accountList is read again from the session.
            if (accountList == null || !accountList.Any())
            {
                // Configure response awaiters
                await Task
                    .WhenAll(
                        LoadAccountList(accList, serviceCode),
                        LoadCardList()
                    ).ConfigureAwait(false);
                // LoadAccountList stores its result in the session instead of returning it, so the
                // list is read back from there.
                accountList = session.GetData<List<Account>>();
            }
            else if (!string.IsNullOrWhiteSpace(serviceCode))
            {
                // In the load branch above, authorization is applied by LoadAccountList, so
                // authorizedAccounts stays null there and the tuple list built afterwards may be
                // cached as the unfiltered list.
                authorizedAccounts = GetAuthorizedAccountsFor(serviceCode);
            }

            // Closed accounts are dropped before tiles are built; a null session list passes null
            // to CreateDisplayAccounts.
            var displayAccounts = CreateDisplayAccounts(accountList?.Where(x => !x.Status.Equals("closed")).ToList(), authorizedAccounts, serviceCode);
            if (displayAccounts != null)
            {
                onData?.Invoke(displayAccounts);
            }
            return true;
        }

        /// <summary>
        /// Loads the card list.
        /// </summary>
        /// <returns></returns>
        protected virtual async Task<Boolean> LoadCardList()
        {
            // May return the session's device list unchanged, so Cards then holds the same card
            // objects the session holds.
            var devices = await GetCardList();
            Cards = devices?.Devices?.OfType<PaymentCard>().ToList();
            return true;
        }

        /// <summary>
        /// Prefers the session's devices; otherwise requests issued devices filtered by the
        /// configured comma-separated card statuses, and returns null data if the request yields
        /// none.
        /// </summary>
        protected virtual async Task<IssuedDeviceList> GetCardList()
        {
            var devices = session.GetData<IssuedDeviceList>();
            if (devices != null)
            {
                return devices;
            }

            return (await apiClient.GetAsync<IssuedDeviceList, IssuedDevicesGetListUriParams>(
                new RequestData<IssuedDevicesGetListUriParams>("v1/device/issued-devices",
                    new IssuedDevicesGetListUriParams
                    {
                        CardStatuses = new List<string>(configuration.FactoryConfig_Get_Card_Statuses.Split(','))
                    }
                )
            )).Data;
        }

        /// <summary>
        /// Collects the account numbers authorized for a service code from the session's
        /// authorized-account entries. Each entry ends with the service code, and the text before
        /// its first ':' is the account number. For example, "111:x:credit-transfer" gives "111"
        /// for "credit-transfer". The result, empty or not, is cached per user and service code
        /// when the session holds authorized data; without that data an empty list is returned and
        /// nothing is cached.
        /// </summary>
        protected virtual List<string> GetAuthorizedAccountsFor(string serviceCode)
        {
            if (AuthorizedAccountsByServiceCode.ContainsKey(GetUserCacheKey(serviceCode)))
            {
                return AuthorizedAccountsByServiceCode[GetUserCacheKey(serviceCode)];
            }

            var authorizedAccounts = new List<string>();
            var allAuthorizedAccounts = session.GetData<AuthorizedAccountList>();
            if (allAuthorizedAccounts?.Accounts != null)
            {
                // Pronadji sve accounte za dati ServiceCode (razni privilegies, readonly, full acess, ...) i ostavi jedne account number.
                var allAccountsForGivenServiceCode = allAuthorizedAccounts.Accounts.Where(t => t.EndsWith(serviceCode));
                // One account may have several entries for one service, differing in privileges,
                // so the same number can be added more than once.
                foreach (var accountNumberAndPrivileges in allAccountsForGivenServiceCode)
                {
                    var components = accountNumberAndPrivileges.Split(':');
                    if (components != null && components.Length > 0)
                    {
                        authorizedAccounts.Add(components[0]);
                    }
                }

                if (authorizedAccounts != null)
                {
                    // ContainsKey was checked at the top, so this Add does not meet an existing
                    // key on a single call path.
                    AuthorizedAccountsByServiceCode.Add(GetUserCacheKey(serviceCode), authorizedAccounts);
                }
            }

            return authorizedAccounts;
        }

        /// <summary>
        /// Returns the product codes to hide for a service code, or null when nothing is hidden.
        /// Services that send or sell from an account hide term loan and term deposit products; the
        /// receiving services and unknown codes return null.
        /// </summary>
        protected virtual List<string> GetDoNotDisplayProductCodeFor(string serviceCode)
        {
            if (string.IsNullOrWhiteSpace(serviceCode))
            {
                return null;
            }
            
            switch (serviceCode)
            {
                case "balance-transfer-from":
                case "credit-transfer":
                case "cross-border-transfer":
                case "p2p-transfer":
                case "exchange-sell-from":
                case "exchange-purchase-from":
                    {
                        // Currently service don't work on deposit/loan products.
                        // Response:  an item does not belong to a demand deposit
                        return new List<string>
                        {
                            "term-loan-product",
                            "term-deposit-product"
                        };
                    }
                // Listed only to show they hide nothing; the break falls through to the null
                // return.
                case "exchange-sell-to":
                case "exchange-purchase-to":
                case "balance-transfer-to":
                    {
                        break;
                    }
            }

            return null;
        }

        /// <summary>
        /// Works out which account numbers to load, fetches them through GetAccountList, and stores
        /// the open ones in the session. Returns false when there is nothing to load, and true
        /// otherwise even if the fetch returned no data.
        /// </summary>
        protected virtual async Task<Boolean> LoadAccountList(List<string> accList = null, string serviceCode = null)
        {
            // INITIALIZE
            if (accList == null)
            {
                // Without a requested list, the first account number of each arrangement is used,
                // skipping blanks and duplicates.
                var data = session.GetData<ArrangementList>();
                accList = data?.Items?.Select(x => x.Accounts?.FirstOrDefault()?.AccountNumber).Where(s => !string.IsNullOrWhiteSpace(s)).Distinct().ToList();
            }
            else if (!string.IsNullOrWhiteSpace(serviceCode))
            {
                // A given list is replaced, not intersected, by the accounts authorized for the
                // service code.
                accList = GetAuthorizedAccountsFor(serviceCode);
            }

            if (accList != null && accList.Any())
            {
                var accounts = await GetAccountList(accList);

                var filtered = accounts?.Where(x => x.Status != "closed")?.ToList();
                // This replaces the session account list that GetListAsync and LoadData read; when
                // the fetch gave null, null is stored.
                await session.SetDataAsync(filtered);

                // RESPONSE
                return true;
            }
            return false;
        }

        /// <summary>
        /// Loads an account image into the "ImageSource" property. It uses the cached Base64 copy
        /// when present, otherwise downloads and caches it for one day. Returns false for an
        /// account without image URL or content folder, or when the download has no data.
        /// </summary>
        public virtual async Task<Boolean> GetImagePicAsync(DataObject<Account> account)
        {
            var uri = GetImageUri(account);
            if (string.IsNullOrWhiteSpace(uri))
            {
                return false;
            }

            if (cache.TryGetValue(uri, out string imageBase64))
            {
                // FromStream takes a factory, so each image load decodes the cached string into a
                // fresh stream.
                account["ImageSource"] = ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(imageBase64)));
                return true;
            }

            var result = await apiClient.GetByteArrayAsync(uri);
            if (result.Data != null)
            {
                // Stored as Base64 text so the same cache can serve CreateDataObject's synchronous
                // lookup.
                cache?.AddOrUpdate(uri, Convert.ToBase64String(result.Data), TimeSpan.FromDays(1), false);
                account["ImageSource"] = ImageSource.FromStream(() => new MemoryStream(result.Data));
            }

            return result.Data != null;
        }

        /// <summary>
        /// Loads the additional data.
        /// </summary>
        /// <param name="data">The account.</param>
        /// <returns></returns>
        protected virtual async Task<Boolean> LoadAdditionalData(DataObject<Account> data)
        {
            // INITIALIZE
            data["LastTransactionDate"] = GetUnknowValue();
            data["NumberOfUnclearedChecks"] = 0;
            data["TotalRepaidAmount"] = GetUnknowValue();
            data["NumberOfRemainingRates"] = GetUnknowValue();
            data["NextRepaymentDate"] = GetUnknowValue();
            data["AmountOverdue"] = GetUnknowValue();
            data["NextInstallment"] = GetUnknowValue();
            data["NextInstallmentDate"] = GetUnknowValue();
            data["NextInstallmentAmount"] = GetUnknowValue();
            data["NextInstallmentValue"] = 0;

            // "Arrangement" is set by the multi-argument CreateDataObject, so objects built from a
            // bare account return false here.
            if (data.ContainsProperty("Arrangement"))
            {
                var arrangement = data.GetProperty<Arrangement>("Arrangement");
                var primaryCurrency = data.GetProperty<string>("PrimaryCurrency");

                if (arrangement != null && !String.IsNullOrWhiteSpace(arrangement.ArrangementNumber))
                {
                    // A profile is loaded only once per data object; the key holds null after a
                    // miss, so a missing profile is not requested again for this object.
                    if (!data.ContainsProperty("ArrangementProfile"))
                    {
                        // Load arrangement profile.
                        var arrangementProfile = await LoadProfileArrangement(arrangement?.ArrangementNumber);
                        data["ArrangementProfile"] = arrangementProfile;

                        // Each profile field falls back to the placeholder when the profile is
                        // null.
                        data["LastTransactionDate"] = arrangementProfile?.LastTransactionDate.FormatDate() ?? GetUnknowValue();
                        data["NumberOfUnclearedChecks"] = arrangementProfile?.UnclearedChecks ?? 0;
                        data["TotalRepaidAmount"] = arrangementProfile?.TotalRepaidAmount.FormatCurrencyAmount(primaryCurrency) ?? GetUnknowValue();
                        data["NumberOfRemainingRates"] = arrangementProfile?.RemainingInstallments?.ToString() ?? GetUnknowValue();
                        data["NextRepaymentDate"] = arrangementProfile?.NextInstallmentDate.FormatDate() ?? GetUnknowValue(); 
                        data["AmountOverdue"] = arrangementProfile?.AmountOverdue.FormatCurrencyAmount(primaryCurrency) ?? GetUnknowValue(); 
						data["NextInstallment"] = arrangementProfile?.NextInstallmentAmount.FormatCurrencyAmount(primaryCurrency) ?? GetUnknowValue();
					}
                    // Load arrangement next installment date
                    var installmentPlan = await LoadInstallmentPlan(arrangement.ArrangementNumber, data.Value.Kind);
                    if (installmentPlan != null && installmentPlan.Items != null && installmentPlan.Items.Any())
                    {
                        foreach (var row in installmentPlan.Items)
                        {
                            // A negative difference means the row's date is still ahead. For
                            // example, a row dated five days from now gives about -5 days and is
                            // taken. A row with no date gives a null difference, fails the
                            // comparison and is skipped.
                            var timeDiff = DateTime.Now - row.Date;
                            if (timeDiff?.TotalDays < 0)
                            {
                                // We found installment with date period
                                // InstallmentPlanType
                                // InitialAmount
                                // Principal
                                // Annuity
                                // Date
                                // StartingBalance
                                // Interest
                                // EndingBalance
                                data["NextInstallmentDate"] = row.Date.FormatDate() ?? GetUnknowValue();
                                // The numeric value is kept beside the formatted amount; a missing
                                // annuity becomes 0 here.
                                data["NextInstallmentValue"] = row.Annuity.HasValue ? row.Annuity.Value : 0;
                                data["NextInstallmentAmount"] = row.Annuity.FormatCurrencyAmount(primaryCurrency);
                                // Only the first future row in list order is used.
                                break;
                            }
                        }
                    }

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Looks the account up by number in the session list only; no request is made, and a
        /// missing list or number gives null.
        /// </summary>
        protected virtual async Task<Account> LoadData(string accountNumber)
        {
            // INITIALIZE
            Account output = null;

            List<Account> accounts = session.GetData<List<Account>>();
            if (accounts != null)
            {
                output = accounts.Where(x => x.AccountNumber == accountNumber).FirstOrDefault();
            }

            // RESPONSE
            return await Task.FromResult(output);
        }

        /// <summary>
        /// Uses the session list filtered to the requested numbers when the session already holds
        /// accounts, otherwise requests those accounts from the API. The request result can be
        /// null.
        /// </summary>
        protected virtual async Task<List<Account>> GetAccountList(List<string> accList)
        {
            // INITIALIZE
            List<Account> accounts = session.GetData<List<Account>>();
            if (accounts != null && accounts.Any())
            {
                return accounts.Where(a => accList.Contains(a.AccountNumber)).ToList();
            }

            // PREPARE
            var result = await apiClient
               .GetAsync
               <List<Account>, AccountsGetListUriParams>
               (
                   new RequestData<AccountsGetListUriParams>(
                       "v1/account-data/accounts", new AccountsGetListUriParams() { Accounts = accList }
                   )
               );

            // RESPONSE
            return result.Data;
        }

        /// <summary>
        /// Gets the user cache key.
        /// </summary>
        /// <param name="cacheKey">The cache key.</param>
        /// <returns></returns>
        protected virtual string GetUserCacheKey(String cacheKey)
        {
            // Prefixes the user id so cached values do not mix between users: user "u1" and
            // "credit-transfer" give "u1_credit-transfer". With no user id the key is returned as
            // is.
            return !String.IsNullOrWhiteSpace(session.UserId) ? session.UserId + "_" + cacheKey : cacheKey;
        }

        /// <summary>
        /// Determines whether [is current account].
        /// </summary>
        /// <param name="compare">The compare.</param>
        /// <returns>
        /// 	<c>true</c> if [is current account] [the specified compare]; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool IsCurrentAccount(Arrangement compare)
        {
            if ((object) compare == null)
            {
                return false;
            }
            
            if (compare is CurrentAccount)
            {
                return true;
            }
            
            if (configuration.FactoryConfig_Display_Deposit_As_Current_Account)
            {
                // The list is built once from the session arrangements and reused; if no code
                // matches, it stays empty and is rebuilt on each call.
                if (arrangementListOfCurrentAccounts == null || arrangementListOfCurrentAccounts.Count == 0)
                {
                    var arrangements = session.GetData<ArrangementList>();
                    if (arrangements?.Items != null)
                    {
                        arrangementListOfCurrentAccounts = new List<Arrangement>();
                        var currentAccountCodes = new List<string>(configuration.FactoryConfig_Display_Current_Account_Codes.Split(','));

                        foreach (var arng in arrangements.Items)
                        {
                            // Positions 1 and 2 of the arrangement number hold the mic code, positions 3 to 5 the product code
                            string productCode = arng.ArrangementNumber.Substring(2, 3);
                            if (currentAccountCodes.Contains(productCode))
                            {
                                // Changes the kind on the arrangement object from the session, so
                                // later readers of that object see "current-account".
                                arng.Kind = "current-account";
                                arrangementListOfCurrentAccounts.Add(arng);
                            }
                        }
                    }
                }

                // Only deposits can be promoted, and only ones in the cached list; a
                // CurrentAccount already returned true above.
                return (compare is TermDeposit || compare is DemandDeposit) && arrangementListOfCurrentAccounts.Contains(compare);
            }

            return false;
        }

        /// <summary>
        /// Update account per user
        /// </summary>
        /// <param name="accountName"></param>
        /// <param name="accountNumber"></param>
        /// <returns>True if updated</returns>
        public virtual async Task<bool> UpdateAccountNickName(string accountName, string accountNumber)
        {
            var accounts = session.GetData<List<Account>>();
            foreach (var item in accounts)
            {
                // All currency accounts that share the number get the same nickname.
                if (item.AccountNumber.Equals(accountNumber))
                {
                    item.Nickname = accountName;
                }
            }
            // Clear the cached list of display accounts
            await session.SetDataAsync<List<Tuple<Account, Arrangement, List<Account>, Arrangement, PaymentCard>>>(null);
            // Sent after the cache is cleared, so a listener that rebuilds tiles right away sees
            // the new nickname.
            MessagingCenter.Send<string, bool>(string.Empty, MESSAGE_EVENT_WIDGET_MANAGEMENT_REFRESH, true);
            return true;
        }

        /// <summary>
        /// Update Account Image
        /// </summary>
        /// <param name="account"></param>
        /// <returns>bool</returns>
        public virtual async Task<bool> UpdateAccountImage(DataObject<Account> account)
        {
            SelectedFile = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions());

            if (SelectedFile != null)
            {
                var stream = SelectedFile.GetStream();
                var br = new BinaryReader(stream);
                // The whole stream is read into memory; the same bytes are uploaded and then shown
                // on the tile.
                byte[] newImage = br.ReadBytes((Int32)stream.Length);
                MStream = new MemoryStream(newImage);

                // Without a folder or an upload there is no image to link, so either failure ends
                // with false.
                var folder = await apiClient.PostAsync<CommandResult, CreateFolderCommand>(
                    new RequestData<CreateFolderCommand>(
                        "v1/content/{repo}/folders/",
                        new CreateFolderCommand() { NewFolder = new Folder() { Path = "/" + DEMApplication.Current.Session.UserId + "/Public/Temporary/TempUpload/", FolderPurpose = "customer-onboarding" } })
                        { RouteParams = "mchub" }
                    );
                if (!folder.HasData())
                {
                    return false;
                }

                var document = new UploadDocumentCommand() { FilingPurpose = "account-picture", FilingCaseNumber = "", Name = SelectedFile.AlbumPath, ContentStream = MStream };
                var uploadedFileUrl = await apiClient.Upload<Document>("v1/content/" + DEMApplication.Current.Config.FactoryConfig_Get_Content_Folder + "/folders/" + folder.Data.Id, document);
                if (!uploadedFileUrl.HasData())
                {
                    return false;
                }

                // The upload's content item id becomes the account's image URL.
                var acc = await apiClient.PutAsync<CommandResult, SetAccountImageUrlCommand>(
                    new RequestData<SetAccountImageUrlCommand>(
                        "v1/account-data/accounts/" + account.Value.AccountNumber + "/image",
                        new SetAccountImageUrlCommand() { ImageUrl = uploadedFileUrl.Data.ContentItemId })
                    );

                // The tile shows the local bytes at once; the image cache is not updated here.
                account["ImageSource"] = ImageSource.FromStream(() => new MemoryStream(newImage));

            }

            return true;


        }

        /// <summary>
        /// Creates the display accounts.
        /// </summary>
        /// <param name="accountList">The account list.</param>
        /// <returns></returns>
        protected virtual RangedObservableCollection<DataObject<Account>> CreateDisplayAccounts(List<Account> accountList, List<string> authorizedAccount = null, string serviceCode = null)
        {
            List<Tuple<Account, Arrangement, List<Account>, Arrangement, PaymentCard>> list;
            var list_cached = session.GetData<List<Tuple<Account, Arrangement, List<Account>, Arrangement, PaymentCard>>>();
            if (list_cached == null)
            {
                list = CreateInnerAccountList(accountList, authorizedAccount, serviceCode);
                //Uzima sve raspolozive accounte za servicecode undefined
                if (string.IsNullOrWhiteSpace(serviceCode) && authorizedAccount == null)
                {
                    // The returned task is not awaited, so the list is stored in the background.
                    session.SetDataAsync(list);
                }
            }
            else if (string.IsNullOrWhiteSpace(serviceCode) && authorizedAccount == null)
            {
                list = list_cached;
            }
            else
            {
                //filtrira po servicecodu
                list = CreateInnerAccountList(accountList, authorizedAccount, serviceCode);
            }

            var displayAccountList = new List<DataObject<Account>>();

            if (list != null)
            {
                foreach (var mci in list)
                {
                    // Five arguments select the overload that adds arrangement, multi-currency and
                    // card data.
                    var a = CreateDataObject(mci.Item1, mci.Item2, mci.Item3, mci.Item4, mci.Item5);
                    displayAccountList.Add(a);
                }
            }

            // OrderBy is stable, so tiles of the same kind keep the arrangement order of the tuple
            // list.
            var displayAccounts = new RangedObservableCollection<DataObject<Account>>(displayAccountList.OrderBy(t => t.GetPropertyValue<int>("AccountOrder")));
            return displayAccounts;
        }
        /// <summary>
        /// Creates the Account List to be Disapleyd once you click onMainMenuAccounts button.
        /// </summary>
        /// <param name="accountList">The account list.</param>
        /// <returns></returns>
        protected virtual List<Tuple<Account, Arrangement, List<Account>, Arrangement, PaymentCard>> CreateInnerAccountList(List<Account> accountList, List<string> authorizedAccount = null, string serviceCode = null)
        {
            Guard.ArgumentNotNull(accountList, nameof(accountList));

            var arrangementAccountTupleList = new List<Tuple<Account, Arrangement, List<Account>, Arrangement, PaymentCard>>();
            var data = session.GetData<ArrangementList>();
            if (data == null)
            {
                // Without session arrangements, no tile can be paired, so an empty list is
                // returned.
                return arrangementAccountTupleList;
            }

            // ITEM: Do not display arrangement kinds
            var doNotDisplayArrangementKinds = new List<string>(configuration.FactoryConfig_Not_Display_Arrangement_Kinds.Split(','));
            List<string> doNotDisplayProductCodes = null;

            // If we want to filter accounts.
            if (authorizedAccount != null)
            {
                // I have authorization for that.
                if (authorizedAccount.Any())
                {
                    // A non-empty authorized list keeps only those accounts.
                    accountList = accountList.Where(mcac => authorizedAccount.Any(an => an.IsTheSameAccount(mcac.AccountNumber))).ToList();
                }
                else if (configuration.FactoryConfig_Filter_Account_Service_By_Product)
                {


                    // Service is on the unglobal pool, we don't have authorization for arrangements with this serviceCode, 
                    // that means that on arrangement based services we have to filter by product instead of inherit authorization
                    // this featue is enabled in this release only for balance transfer service
                    // if all goes good we'll rework support services (that are mising in this release) with additional code for 
                    // getting product codes by service code from service or from cache 

                    // ITEM: Do not display product codes
                    doNotDisplayProductCodes = GetDoNotDisplayProductCodeFor(serviceCode);

                }
            }

            var displayAccounts = accountList.GroupBy(a => a.AccountNumber).OrderBy(newGroup => newGroup.Key);

            foreach (var arn in data.Items.Where(t => doNotDisplayArrangementKinds == null || !doNotDisplayArrangementKinds.Any() || !doNotDisplayArrangementKinds.Contains(t.Kind)).Where(t => doNotDisplayProductCodes == null || !doNotDisplayProductCodes.Any() || !doNotDisplayProductCodes.Contains(t.ProductCode)))
            {
                try
                {
                    // Takes the open accounts that share the arrangement's first account number;
                    // several entries mean a multi-currency account.
                    var accountGroupByAccountNumber = accountList?.Where(account => account.Status != "closed" && account.AccountNumber.IsTheSameAccount(arn.Accounts.FirstOrDefault()?.AccountNumber)).ToList();

                    var accs = new List<Account>();
                    var securityAccess = arn is CardAccessArrangement;

                    if (!securityAccess)
                    {
                        if (arn is AccountArrangement act)
                        { // Filter logic for multi currency accounts
                            var curr = act.PrimaryCurrency;
                            if (string.IsNullOrWhiteSpace(curr))
                            {
                                // Without a primary currency, the first listed currency that has a
                                // matching account is used.
                                curr = act.Currencies?.Where(c => accountGroupByAccountNumber.FirstOrDefault(a => a.Currency.Equals(c)) != null).FirstOrDefault();
                            }

                            if (!string.IsNullOrWhiteSpace(curr))
                            {
                                // For example, primary "EUR" with accounts in USD and EUR selects
                                // the EUR account; with only USD present, the first account is
                                // used.
                                if (accountGroupByAccountNumber.Any(x => x.Currency.Equals(curr)))
                                {
                                    accs.Add(accountGroupByAccountNumber.FirstOrDefault(a => a.Currency.Equals(curr)));
                                }
                                else
                                {
                                    // HACK: BO not provide currency information, so users will get corresponding currency account.
                                    Account acc = accountGroupByAccountNumber.FirstOrDefault();
                                    accs.Add(acc);
                                }
                            }
                        }
                    }
                    else
                    { // card access arrangements take the first account of the group
                        accs.Add(accountGroupByAccountNumber.FirstOrDefault());
                    }

                    // An account arrangement whose currency could not be determined ends with no
                    // account and gets no tile; card access arrangements continue even without an
                    // account.
                    if (accs.Count == 0 && !securityAccess) // skip current account list generation if there is no account for this arrangement
                    {
                        continue;
                    }

                    var cas = arn as CardAccessArrangement;
                    if (cas != null && cas.Cards != null)   // For each card display its own card tile
                    {
                        foreach (var crd in cas.Cards)
                        {
                            // A card missing from the loaded card list gets no tile.
                            var card = Cards?.FirstOrDefault(c => c.CardNumber.CardNumbersMatch(crd.CardNumber));

                            if (card == null)
                            {
                                continue;
                            }
                            
                            if (cas.Accounts.Count == 0)
                            {
                                continue;
                            }
            
                            // Finds a credit card facility sharing the card arrangement's primary
                            // account. First throws when there is no primary-account role, and the
                            // catch below logs that and skips the whole arrangement.
                            var creditCardArrangement = (CreditCardFacility)data.Items.FirstOrDefault(t => t.Kind == "credit-card-facility" && t.Accounts.Any(a => a.AccountNumber == cas.Accounts.First(a2 => a2.RoleKind == "primary-account").AccountNumber));
                            var accountForCreditCard = accs.FirstOrDefault();

                            // Filter out debit card tile if credit card tile is removed
                            if (creditCardArrangement != null && accountForCreditCard == null)
                            {
                                continue;
                            }

                            // Without a credit card facility, the arrangement that owns the
                            // primary account is used.
                            var arrangement = (Arrangement)creditCardArrangement ??
                                              data.Items.ArrangementForAccountNumber(cas.Accounts.First(a2 => a2.RoleKind == "primary-account").AccountNumber);
                            
                            // Cards on current accounts get a cloned account with kind
                            // "debit-card-account", so the card tile sorts after credit cards and
                            // GetDefaultAccount skips it, while the real account object keeps its
                            // own kind.
                            if (IsCurrentAccount(arrangement))
                            {
                                accountForCreditCard = accountForCreditCard?.Clone();
                                accountForCreditCard.Kind = "debit-card-account";
                            }

                            // Card tuples carry the selected account list and the card access
                            // arrangement.
                            arrangementAccountTupleList.Add(new Tuple<Account, Arrangement, List<Account>, Arrangement, PaymentCard>(accountForCreditCard, arrangement, accs, cas, card));
                        }
                    }
                    else
                    {
                        foreach (var account in accs.Where(t => t != null))
                        {
                            // Account tuples carry the whole currency group as their list, which
                            // drives the multi-currency properties.
                            arrangementAccountTupleList.Add(new Tuple<Account, Arrangement, List<Account>, Arrangement, PaymentCard>(account, arn, accountGroupByAccountNumber, null, null));
                        }
                    }
                }
                catch (Exception e)
                {
                    debug.Log(ADebugLevel.Error, "CreateDisplayAccounts", e);
                }
            }
            return arrangementAccountTupleList;
        }

        /// <summary>
        /// Gets a data object for the specified account.
        /// </summary>
        /// <returns>The data object.</returns>
        /// <param name="account">Account.</param>
        public virtual DataObject<Account> GetDataObject(Account account)
        {
            return CreateDataObject(account);
        }

        /// <summary>
        /// Returns the content URI of the account's image, or null when the account has no image
        /// URL or no content folder is configured.
        /// </summary>
        protected string GetImageUri(DataObject<Account> account)
        {
            var imageUrl = account?.Value?.ImageUrl;
            var repo = configuration?.FactoryConfig_Get_Content_Folder;

            if (string.IsNullOrWhiteSpace(imageUrl) || string.IsNullOrWhiteSpace(repo))
            {
                return null;
            }

            // "v1/content/{repo}/documents/{document}"
            return $"v1/content/{repo}/documents/{imageUrl}/";
        }

        /// <summary>
        /// Creates the data object.
        /// </summary>
        /// <param name="account">The account.</param>
        /// <returns></returns>
        protected virtual DataObject<Account> CreateDataObject(Account account, Arrangement arrangement = null, PaymentCard issuedDevice = null, List<Account> accountList = null)
        {
            DataObject<Account> data = new DataObject<Account>(account);

            if (account != null)
            {
                string imageBase64;
                var imageUrl = GetImageUri(data);
                if (!String.IsNullOrWhiteSpace(imageUrl) && cache.TryGetValue(imageUrl, out imageBase64))
                {
                    data["ImageSource"] = ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(imageBase64)));
                }
                else
                {
                    // A placeholder is shown at once, and the image is fetched in the background;
                    // GetImagePicAsync replaces "ImageSource" when it arrives.
                    data["ImageSource"] = "_DEM_acc3.png";

                    if (!String.IsNullOrWhiteSpace(imageUrl))
                    {
                        Task.Factory.StartNew(async () => { await GetImagePicAsync(data); }, TaskCreationOptions.LongRunning);
                    }
                }
                // OrderPropery
                data["AccountOrder"] = GetAccountOrderByKind(account.Kind);
                // Stores a translation key for the kind, not translated text.
                data["AccountKind"] = account.Kind.GetAccountNameTrnslationKeyByKind();

                var party = session.GetData<Party>();
                var accountOrganizationName = String.Empty;

                var organization = party as Organization;
                if (organization != null)
                {
                    // An organization's commercial name is used only when that organization is a
                    // party to this arrangement.
                    if (arrangement != null && arrangement.Parties.Where(t => t.PartyNumber == organization.PartyNumber).Any())
                    {
                        accountOrganizationName = organization.CommercialName;
                    }
                }

                // Account name
                data["AccountName"] = String.IsNullOrWhiteSpace(accountOrganizationName) ? (!String.IsNullOrWhiteSpace(account.Nickname) && (account.Nickname != account.AccountNumber) ? account.Nickname : translation.GetAccountNameByKind(account.Kind)) : accountOrganizationName;

                if (arrangement is CurrentAccount)
                {
                    var currArrangements = session.GetData<ArrangementList>();
                    // The overdraft counts only when a facility is linked to this account and its
                    // limit is above zero.
                    var currOverdraft = currArrangements.Items.FirstOrDefault(ara => ara is OverdraftFacility && ara.Accounts.Any(act => act.AccountNumber.IsTheSameAccount(account.AccountNumber))) as OverdraftFacility;
                    var hasOverdraft = currOverdraft?.LimitAmount > 0;
                    data["OverdraftExists"] = hasOverdraft;
                    if (hasOverdraft)
                    {
                        data["OverdraftAmount"] = currOverdraft.LimitAmount.FormatCurrencyAmount(currOverdraft.PrimaryCurrency);
                        data["OverdraftFacility"] = currOverdraft;
                    }
                }

                if (account.Balances != null && account.Balances.Any())
                {
                    // Available Balance
                    data["AvailableAmount"] = account.Balances.Where(b => b.BalanceKind == "available").Select(b => b.Amount).FirstOrDefault()?.ToString() ?? "0";
                    data["AvailableBalance"] = account.Balances.Where(b => b.BalanceKind == "available").Select(b => b.Amount.FormatCurrencyAmount(b.Currency)).FirstOrDefault();
                    data["AvailableBalanceCalculated"] = account.Balances.Where(b => b.BalanceKind == "available").Select(b => b.Calculated.FormatDate()).FirstOrDefault();

                    // Resevred Balance
                    data["ReservedBalance"] = account.Balances.Where(b => b.BalanceKind == "blocked").Select(b => b.Amount.FormatCurrencyAmount(b.Currency)).FirstOrDefault();

                    // Ledger Balance
                    data["LedgerBalance"] = account.Balances.Where(b => b.BalanceKind == "current").Select(b => b.Amount.FormatCurrencyAmount(b.Currency)).FirstOrDefault();

                    //Additional
                    data["OverdraftBalance"] = account.Balances.Where(b => b.BalanceKind == "outstanding").Select(b => b.Amount.FormatCurrencyAmount(b.Currency)).FirstOrDefault();
                    data["AdvanceBalance"] = account.Balances.Where(b => b.BalanceKind == "advance").Select(b => b.Amount.FormatCurrencyAmount(b.Currency)).FirstOrDefault();
                    data["ExpectedBalance"] = account.Balances.Where(b => b.BalanceKind == "expected").Select(b => b.Amount.FormatCurrencyAmount(b.Currency)).FirstOrDefault();

                    switch (account.Kind.ToLower())
                    {
                        case "term-loan-account":
                            data["AvailableBalanceLabel"] = translation.Translate("accountdata_outstanding_balance");
                            Parametar overdraftBalance;
                            // A loan without an available amount shows its outstanding amount
                            // instead, and the raw amount is taken from the outstanding balance
                            // too.
                            if (data["AvailableBalance"] is Parametar parametar2 && (overdraftBalance = data["OverdraftBalance"] as Parametar) != null &&
                                parametar2.Value == null && overdraftBalance.Value != null)
                            {
                                parametar2.Value = overdraftBalance.Value;
                                data["AvailableAmount"] = account.Balances.Where(b => b.BalanceKind == "outstanding").Select(b => b.Amount).FirstOrDefault()?.ToString() ?? "0";
                            }
                            break;

                        case "term-deposit-account":
                            data["AvailableBalanceLabel"] = translation.Translate("accountdata_current_balance");
                            break;

                        default:
                            data["AvailableBalanceLabel"] = translation.Translate("accountdata_available_balance");
                            break;
                    }
                }

                if (accountList != null)
                {
                    // Joins one formatted value per currency account with newlines; for EUR and
                    // USD accounts this gives "EUR value\nUSD value".
                    data["AvailableBalanceAggregate"] = accountList.Select(a => a.Balances.Where(b => b.BalanceKind == "available").Select(b => b.Amount.FormatCurrencyAmount(b.Currency)).FirstOrDefault()).Aggregate((a, b) => a + "\n" + b);
                    data["ReservedBalanceAggregate"] = accountList.Select(a => a.Balances.Where(b => b.BalanceKind == "blocked").Select(b => b.Amount.FormatCurrencyAmount(b.Currency)).FirstOrDefault()).Aggregate((a, b) => a + "\n" + b);
                    data["LedgerBalanceAggregate"] = accountList.Select(a => a.Balances.Where(b => b.BalanceKind == "current").Select(b => b.Amount.FormatCurrencyAmount(b.Currency)).FirstOrDefault()).Aggregate((a, b) => a + "\n" + b);
                    data["OverdraftBalanceAggregate"] = accountList.Select(a => a.Balances.Where(b => b.BalanceKind == "outstanding").Select(b => b.Amount.FormatCurrencyAmount(b.Currency)).FirstOrDefault()).Aggregate((a, b) => a + "\n" + b);
                    data["AdvanceBalanceAggregate"] = accountList.Select(a => a.Balances.Where(b => b.BalanceKind == "advance").Select(b => b.Amount.FormatCurrencyAmount(b.Currency)).FirstOrDefault()).Aggregate((a, b) => a + "\n" + b);
                    data["ExpectedBalanceAggregate"] = accountList.Select(a => a.Balances.Where(b => b.BalanceKind == "expected").Select(b => b.Amount.FormatCurrencyAmount(b.Currency)).FirstOrDefault()).Aggregate((a, b) => a + "\n" + b);
                }

                // Status
                data["Status"] = translation.Translate(account.Status);
            }

            return data;
        }

        /// <summary>
        /// Creates the data object.
        /// </summary>
        /// <param name="account">The account.</param>
        /// <returns></returns>
        protected virtual DataObject<Account> CreateDataObject(Account account, Arrangement arrangement, List<Account> accountList, Arrangement accessArragment = null, PaymentCard issuedDevice = null)
        {
            var data = CreateDataObject(account, arrangement, issuedDevice, accountList);
            var multiCurrency = false;
            // Accounts
            if (accountList?.Count > 0)
            {
                data["Accounts"] = accountList;
                // More than one account in the group marks the tile as multi-currency and enables
                // the currency menu.
                multiCurrency = accountList.Count > 1;
                data["IsMultyCurrency"] = multiCurrency;
                data["CurrencyList"] = accountList.Select(c => c.Currency);
            }

            // Arrangement
            data["Arrangement"] = arrangement;

            data["IsCard"] = issuedDevice != null;

            if (issuedDevice != null)
            {
                data["PaymentCard"] = issuedDevice;

                if (issuedDevice.MaskedCardNumber?.Length > 5)
                {
                    // Shows the last five characters of a masked card number: "****1234" becomes
                    // "*1234".
                    data["AccountNumberShort"] = issuedDevice.MaskedCardNumber.Substring(issuedDevice.MaskedCardNumber.Length - 5);
                }
                else
                {
                    data["AccountNumberShort"] = issuedDevice.MaskedCardNumber;
                }
            }
            else
            {

                if (account.AccountNumber?.Length > 4)
                {
                    // Shows an asterisk and the last four digits: "123456789" becomes "*6789";
                    // numbers of four characters or fewer are shown whole.
                    data["AccountNumberShort"] = "*" + account.AccountNumber.Substring(account.AccountNumber.Length - 4);
                }
                else
                {
                    data["AccountNumberShort"] = account.AccountNumber;
                }

                // Non-card tiles get an empty card object so bindings to "PaymentCard" find a
                // value.
                data["PaymentCard"] = new PaymentCard();
            }

            if (accessArragment != null)
            {
                // Card access arrangement
                data["AccessArrangement"] = accessArragment;
            }

            if (arrangement != null)
            {
                // Owner and authorized persons
                var ownerPartyNumber = arrangement.Parties?.FirstOrDefault(p => p.RoleKind == "customer")?.PartyNumber;
                // The user is the owner when the customer party's number equals the session user
                // id.
                data["IsAccountOwner"] = ownerPartyNumber != null && ownerPartyNumber.Equals(session.UserId);
                data["DateOfOpening"] = arrangement.ContractDate.FormatDate();
                data["AccountOwner"] = arrangement.Parties?.FirstOrDefault(p => p.RoleKind == "customer")?.PartyName;
                data["AccountAuthorizedPerson"] = arrangement.Parties?.Where(p => p.RoleKind == "authorized-person").Select(p => p.PartyName).ToArray();
            }

            if (arrangement is AccountArrangement aa)
            {
                // The active currency starts as the primary currency; SelectCurrencyAsync changes
                // it later.
                data["ActiveCurrency"] = data["PrimaryCurrency"] = aa.PrimaryCurrency;
                // For example, an Eapr of 3.5 gives "3.5% " followed by the translated yearly
                // word.
                data["EffectiveInterestRate"] = aa.Eapr.HasValue ? aa.Eapr + "% " + yearly : GetUnknowValue();
                data["NominalInterestRate"] = aa.Napr.HasValue ? aa.Napr + "% " + yearly : GetUnknowValue();
            }

            var termLoan = arrangement as TermLoan;
            if (termLoan != null)
            {
                data["TermLoanInitialAmount"] = termLoan.InitialAmount.FormatCurrencyAmount(termLoan.PrimaryCurrency);
                data["TermLoanMaturityDate"] = termLoan.MaturityDate.FormatDate();
                // An ISO 8601 term such as "P12M" becomes "12 " plus the translated monthly word,
                // and "P2Y" becomes "2 " plus the yearly word.
                data["TermLoanRepaymentPeriod"] = termLoan.Term.IsNotNullOrEmpty() ? termLoan.Term.Replace("P", "").Replace("M", " " + monthly).Replace("Y", " " + yearly) : "";
                data["TermLoanMonthlyAnnuity"] = termLoan.Annuity.FormatCurrencyAmount(termLoan.PrimaryCurrency);
            }

            var termDeposit = arrangement as TermDeposit;
            if (termDeposit != null)
            {
                data["TermDepositMaturityDate"] = termDeposit.InitialMaturityDate.FormatDate();
            }

            data["BgdImageSource"] = "img_background_account.png";

            if (issuedDevice != null)
            {
                // Card data

                data["AccountName"] = string.IsNullOrWhiteSpace(issuedDevice.Nickname) ?
                    ((accessArragment?.ProductCode.Replace("PUB-CC-", string.Empty)) ?? issuedDevice.CardBrand) :
                    issuedDevice.Nickname;

                data["CardIsPrimary"] = (issuedDevice.IsPrimary.HasValue && issuedDevice.IsPrimary.Value) ? "accountdata_card_primary" : "accountdata_card_secondary";
                // Brands outside these cases get no logo property.
                switch (issuedDevice.CardBrand.ToLower())
                {
                    case "maestro":
                        data["CardImageSource"] = "img_logo_maestro.png";
                        break;

                    case "master":
                    case "mastercard":
                        data["CardImageSource"] = "img_logo_mastercard.png";
                        break;

                    case "visa":
                    case "visa-electron":
                        data["CardImageSource"] = "img_logo_visa.png";
                        break;
                }

                data["BgdImageSource"] = "img_background_card.png";

                // Only valid and blocked cards get a status icon.
                if (issuedDevice.CardStatus == "valid")
                {
                    data["CardStatusImageSource"] = "active_card.png";
                }
                else if (issuedDevice.CardStatus == "blocked")
                {
                    data["CardStatusImageSource"] = "blocked_card.png";
                }

                data["CardArrangementName"] = string.IsNullOrEmpty(issuedDevice.Nickname) ?
                    accessArragment?.ProductCode.Replace("PUB-CC-", string.Empty) : issuedDevice.Nickname;

                data["CardProductCode"] = accessArragment?.ProductCode;
                data["CardArrangementNumber"] = accessArragment?.ArrangementNumber;

                // Links the card tile to the primary account of the chosen arrangement.
                data["CardRelatedAccountNumber"] = arrangement?.Accounts?.FirstOrDefault(ai => ai.RoleKind == "primary-account")?.AccountNumber;
            }

            return data;
        }

        /// <summary>
        /// Maps an account kind to its sort order: current accounts 10, then credit cards, debit
        /// card tiles, demand deposits, term deposits, loans, overdrafts, investments and
        /// securities in steps of 10. Blank or unknown kinds get 100 and sort last.
        /// </summary>
        protected virtual int GetAccountOrderByKind(string kind)
        {
            if (string.IsNullOrWhiteSpace(kind))
            {
                return 100;
            }

            switch (kind)
            {
                case "transactional":
                case "current-account":
                    return 10;

                case "credit-card-account":
                    return 20;

                case "debit-card-account":
                    return 30;

                case "demand-deposit-account":
                case "demand-deposit":
                    return 40;

                case "term-deposit-account":
                case "term-deposit":
                case "deposit":
                    return 50;

                case "credit-facility":
                case "term-loan-account":
                    return 60;

                case "overdraft-account":
                    return 70;

                case "investment-account":
                    return 80;

                case "securities-account":
                    return 90;
            }

            return 100;
        }

        #region MultyCurrency

        /// <summary>
        /// Currencies the action.
        /// </summary>
        public virtual async Task CurrencyChangeAsync(DataObject<Account> data)
        {
            if (data != null)
            {
                var popUpMenuItems = new List<BelneTo.DEM.Core.Models.MenuItem>();

                foreach (var currency in data.GetProperty<IEnumerable<string>>("CurrencyList"))
                {
                    // Each menu item's lambda captures its own iteration's currency.
                    popUpMenuItems.Add(new BelneTo.DEM.Core.Models.MenuItem() { Title = currency, Action = async () => await SelectCurrencyAsync(data, currency) });
                }
                device.DisplayMenu(popUpMenuItems, new PoupMenuOptions { HasCancel = false });
            }

            await Task.FromResult(false);
        }

        /// <summary>
        /// Selects the currency asynchronous.
        /// </summary>
        public virtual async Task<bool> SelectCurrencyAsync(DataObject<Account> data, string currency)
        {
            var result = false;
            if (data != null && data.HasValue() && !String.IsNullOrWhiteSpace(currency))
            {
                data["ActiveCurrency"] = currency;
                // The formatted balance text is searched for the currency code to tell whether it
                // already shows that currency.
                if (data.GetProperty<string>("AvailableBalance").Contains(currency))
                {
                    result = true;
                }
                else
                {
                    var list = data.GetProperty<List<Account>>("Accounts");
                    if (list != null)
                    {
                        data["AvailableBalance"] = list.Where(t => t.Currency == currency).FirstOrDefault()?.Balances.Where(b => b.BalanceKind == "available").Select(b => b.Amount.FormatCurrencyAmount(b.Currency)).FirstOrDefault();
                        result = true;
                    }
                }
            }
            return await Task.FromResult(result);
        }

        #endregion SELCURR
    }
}
