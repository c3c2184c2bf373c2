/*
 * Runs a three-step currency exchange wizard for sell, buy and conversion orders, building on the
 * generic payment wizard base. Initialization runs the base first, then rebuilds the currency list
 * for buy and conversion, checks that both account lists have entries, and loads exchange rates.
 * Moving past the entry step validates the input, requests an offer from the exchange offers
 * endpoint, and copies the offer's fee and local amount and the loaded rate into PaymentData
 * before the details are generated. The offer stays in CurrencyExchangeOffer, and the posted order
 * carries its OfferId, so a successful next-page step has to come before posting.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Payment.Interfaces;
using BelneTo.DEM.Payment.Models;
using BelneTo.DEM.Payment.Usecases.CurrencyExchangeOrders;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.ExchangeAPI.DataContracts.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using Xamarin.Forms;
using Currency = BelneTo.Rest.ExchangeAPI.DataContracts.Models.Currency;
using MenuItem = BelneTo.DEM.Core.Models.MenuItem;

namespace BelneTo.DEM.Payment.ViewModels
{
    public class CurrencyExchangeViewModel<TTransferObjec, TPaymentService> : PaymentWizardViewModel<TTransferObjec, InitiateOrderCommand, ValidateOrderRequest>
     where TTransferObjec : CurrencyExchangeTransferObject
     where TPaymentService : ICurrencyExchangeService<TTransferObjec>
    {
        /// <summary>
        /// Set in InitiateCommands and given to every credit account item as its ItemCommand, so
        /// tapping a credit account opens the To-side account picker.
        /// </summary>
        public Command OpenSelectAccountToCommand;

        /// <summary>
        /// Rates are loaded once in InitializeAsync and only read later, in CanGoToNextPage, to
        /// fill PaymentData.Rate.
        /// </summary>
        protected readonly IExchangeRateService exchangeRateService;

        /// <summary>
        /// Both messages are filled from translations in SetTitlesAndSubtitles and shown by
        /// CheckAccounts when the matching account list is null or empty.
        /// </summary>
        public string NoAccountsFromMessage;
        public string NoAccountsToMessage;

        /// <summary>
        /// Holds the offer from the last GetOffer call. It is null when that request failed, and it
        /// supplies the fee, the local amount and the OfferId of the posted order.
        /// </summary>
        protected Offer CurrencyExchangeOffer;

        #region Overriden properties

        protected override string PageTitleKey => "payment_currency_exchange_sell";

        /// <summary>
        /// Passed as the kind filter to accountService.GetListAsync when both the debit and the
        /// credit account lists are loaded.
        /// </summary>
        protected override string Kind => "exchange-sell-to";

        public override string TransactionsKinds => "fcx";

        protected virtual string SubKind => "exchange-sell-from";

        #endregion

        public CurrencyExchangeViewModel(IAccountService accountService,
                                          TPaymentService paymentService,
                                          ICurrencyExchangeValidate paymentValidationService,
                                          IConvertTransferObjectToApiClientModelService convertObjectService,
                                          IExchangeRateService exchangeRateService)
                            : base(accountService,
                                   paymentService,
                                   paymentValidationService,
                                   convertObjectService)
        {
            this.exchangeRateService = Guard.ArgumentNotNull(exchangeRateService, nameof(exchangeRateService));
            // The step count is kept as a string, not a number.
            TotalNumberOfSteps = "3";
        }


        #region Overriden methods

        /// <summary>
        /// Each check returns false as soon as it fails and stops the rest. When either account
        /// list is empty, the exchange rates are never loaded.
        /// </summary>
        public override async Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {

            var initialized = await base.InitializeAsync(navigationParameters);

            // Buy and Conversion take their currencies from the credit account, which the base
            // loads only after it built the currency list, so the list is built again now.
            if (initialized && PaymentData.Direction != Models.Directions.Sell)
            {
                SetCurrencyCodesList();
            }

            // The || short-circuits, so CheckAccounts and its message run only after the base has
            // initialized.
            if (!initialized || !await CheckAccounts())
            {
                return false;
            }

            // CanGoToNextPage looks up the rate in this loaded data. Without it PaymentData.Rate
            // would stay null and the rate row would show "0".
            if (!await exchangeRateService.LoadExchangeRatesDataAsync())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The debit side is checked first, so when both lists are empty only the
        /// NoAccountsFromMessage is shown.
        /// </summary>
        protected virtual async Task<bool> CheckAccounts()
        {
            if (AccountCollectionFrom == null || AccountCollectionFrom.Count() == 0)
            {
                await App.Device.DisplayMessageAsync(NoAccountsFromMessage);
                return false;
            }

            if (AccountCollectionTo == null || AccountCollectionTo.Count() == 0)
            {
                await App.Device.DisplayMessageAsync(NoAccountsToMessage);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only the To-side command is created here. OpenSelectAccountCommand and
        /// CurrencyChangeCommand, which the account lists also use, come from the base type.
        /// </summary>
        protected override void InitiateCommands()
        {
            OpenSelectAccountToCommand = new Command(async () =>
            {
                await OpenSelectAccount(AccountDirection.To);
            });

            base.InitiateCommands();
        }

        /// <summary>
        /// For Sell the base list is used. For Buy and Conversion the currencies come from the
        /// credit account whose number matches PaymentData.CreditorAccount. For example, a match
        /// with CurrencyList ["EUR","USD"] gives EUR and USD, while a match with no CurrencyList
        /// gives only its Currency. When nothing matches, the list stays empty. Needs
        /// AccountCollectionTo non-null, and PaymentData.CreditorAccount non-null whenever that
        /// list has items.
        /// </summary>
        protected override void SetCurrencyCodesList()
        {
            if (PaymentData.Direction == Models.Directions.Sell)
            {
                base.SetCurrencyCodesList();
            }
            else
            {

                // A new collection instance replaces the old one instead of clearing it, so bound
                // views see a fresh list each time this runs.
                AmountCurrencyList = new ObservableCollection<string>();

                foreach (var account in AccountCollectionTo)
                {
                    if (account.Value.AccountNumber.Equals(PaymentData.CreditorAccount.AccountNumber))
                    {
                        // CurrencyList is read from the item's property bag, not from the Account
                        // model, and may be null or empty.
                        var currencyList = account.GetProperty<IEnumerable<string>>("CurrencyList");

                        if (currencyList != null && currencyList.Any())
                        {
                            foreach (var currency in currencyList)

                                AmountCurrencyList.Add(currency);

                        }
                        else
                        {
                            AmountCurrencyList.Add(account.Value.Currency);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hides the more-options button during confirmation. GeneratePostTransactionMenuItems
        /// shows it again once the transaction is done.
        /// </summary>
        protected override async Task<bool> SetConfirmationActionButtonVisibility()
        {

            IsVisibleShowMoreOptionsButton = false;

            return await Task.FromResult(true);
        }

        /// <summary>
        /// These assignments come after the base call, so the exchange-specific texts are the final
        /// values of these properties.
        /// </summary>
        protected override async Task<bool> SetTitlesAndSubtitles()
        {

            await base.SetTitlesAndSubtitles();

            NoAccountsFromMessage = App.Translation["payment_currency_exchange_sell_no_acccounts_from"];
            NoAccountsToMessage = App.Translation["payment_currency_exchange_sell_no_acccounts_to"];

            SuccessfulPaymentMessage = App.Translation["payment_successful_currency_exchange_sell_description"];
            FailedPaymentMessage = App.Translation["payment_failed_currency_exchange_sell_description"];

            return await Task.FromResult(true);
        }

        /// <summary>
        /// CanGoToNextPage runs under the loading indicator. Details are generated and the base
        /// advances only when it returns true, so the details always reflect the offer just
        /// fetched.
        /// </summary>
        protected override async Task NextPageAsync()
        {
            if (!await App.Device.SetLoadingAsync(CanGoToNextPage))
                return;

            GenerateDetails();
            await base.NextPageAsync();
        }

        /// <summary>
        /// The order matters. CalculateFee fetches the offer that CalculateLocalAmount then reads,
        /// so swapping them would show the previous offer's local amount.
        /// </summary>
        protected virtual async Task<bool> CanGoToNextPage()
        {

            if (!await ValidatePaymentNextStep())
            {
                return false;
            }

            // Any offer failure, including a missing OfferId, ends up here, and the user sees the
            // generic fee-calculation message.
            if (!await CalculateFee())
            {
                await App.Device.DisplayMessageAsync(App.Translation["payment_fee-calculation_caused_a_problem"]);

                return false;
            }

            CalculateLocalAmount();

            // The details show the rate of the exchanged currency from the list loaded at start.
            PaymentData.Rate = exchangeRateService.GetRateByCurrency(PaymentData.InstructedAmount.Code)?.Value;

            return true;
        }

        /// <summary>
        /// Takes LocalAmount from the current offer, in the configured local currency, and uses 0
        /// when there is no offer or LocalAmount is null. For example, an offer with LocalAmount
        /// 1170 gives PaymentData.LocalAmount = {1170, local code}.
        /// </summary>
        protected virtual void CalculateLocalAmount()
        {
            var localAmount = CurrencyExchangeOffer != null ? new Currency()
            {
                Amount = CurrencyExchangeOffer.LocalAmount ?? 0,
                Code = App.Config.FactoryConfig_Local_Currency
            } :
            new Currency()
            {
                Amount = 0,
                Code = App.Config.FactoryConfig_Local_Currency
            };


            PaymentData.LocalAmount = localAmount;
        }

        /// <summary>
        /// Returns false without touching PaymentData.Fee when no offer was obtained, so Fee keeps
        /// whatever value it had before. On success, ExchangeFee of the offer must be non-null
        /// because it is read directly.
        /// </summary>
        protected override async Task<bool> CalculateFee()
        {

            if (!await GetOffer())
            {
                return false;
            }

            // The offer's fee is copied into the payment API Currency type, a different class from
            // the exchange Currency used elsewhere in this view model.
            PaymentData.Fee = new Rest.PaymentAPI.DataContracts.Models.Currency
            {
                Amount = CurrencyExchangeOffer.ExchangeFee.Amount,
                Code = CurrencyExchangeOffer.ExchangeFee.Code
            };

            return true;
        }

        /// <summary>
        /// Builds the offer request from the same fields as the validation request: debit and
        /// credit account numbers, the instructed amount as the foreign currency, the direction as
        /// a string, and the session user. It then posts it to the exchange offers endpoint.
        /// DebtorAccount, CreditorAccount and InstructedAmount must all be set.
        /// </summary>
        protected virtual async Task<bool> GetOffer()
        {
            var direction = PaymentData.Direction.ConvertDirectionToString();

            var reqOfferCommand = new RequestOfferCommand
            {
                CreditedAccount = PaymentData.CreditorAccount.AccountNumber,
                DebitedAccount = PaymentData.DebtorAccount.AccountNumber,
                ForeignCurrency = new Currency
                {
                    Amount = PaymentData.InstructedAmount.Amount.Value,
                    Code = PaymentData.InstructedAmount.Code
                },
                Direction = direction,
                CustomerId = App.Session.UserId


            };
            var result = await App.ResolveService<IApiClient>().PostAsync<Offer, RequestOfferCommand>(new RequestData<RequestOfferCommand>("v1/exchange/offers", reqOfferCommand));

            // The offer is cleared before the result is checked, so a failed request never leaves
            // an older offer for ConvertObjectForPost to send.
            CurrencyExchangeOffer = null;

            if (result.HasData())
            {
                CurrencyExchangeOffer = result.Data;
            }

            // An offer only counts if it has a non-blank OfferId. A response with data but no id
            // makes CalculateFee fail.
            return (CurrencyExchangeOffer != null) && (!string.IsNullOrWhiteSpace(CurrencyExchangeOffer.OfferId));
        }

        /// <summary>
        /// Carries the same fields as the offer request but no OfferId. It is built synchronously
        /// and wrapped with Task.FromResult to fit the async override.
        /// </summary>
        protected override async Task<ValidateOrderRequest> ConvertObjectForValidation()
        {
            var direction = PaymentData.Direction.ConvertDirectionToString();

            var validateObejct = new ValidateOrderRequest()
            {
                CreditedAccount = PaymentData.CreditorAccount.AccountNumber,
                DebitedAccount = PaymentData.DebtorAccount.AccountNumber,
                ForeignCurrency = new Currency
                {
                    Amount = PaymentData.InstructedAmount.Amount.Value,
                    Code = PaymentData.InstructedAmount.Code
                },
                Direction = direction,
                CustomerId = App.Session.UserId


            };

            return await Task.FromResult(validateObejct);
        }

        /// <summary>
        /// OfferId comes from the offer fetched on the last next-page step and is null if none was
        /// obtained. The amount, accounts and direction are read again from PaymentData when the
        /// order is built.
        /// </summary>
        protected override async Task<InitiateOrderCommand> ConvertObjectForPost()
        {

            var direction = PaymentData.Direction.ConvertDirectionToString();

            var clientObject = new InitiateOrderCommand()
            {
                CreditedAccount = PaymentData.CreditorAccount.AccountNumber,
                DebitedAccount = PaymentData.DebtorAccount.AccountNumber,
                ForeignCurrency = new Currency
                {
                    Amount = PaymentData.InstructedAmount.Amount.Value,
                    Code = PaymentData.InstructedAmount.Code
                },
                Direction = direction,
                OfferId = CurrencyExchangeOffer?.OfferId,
                CustomerId = App.Session.UserId,
                FromCurrency = new Currency { Amount = 0, Code = "" },
                ToCurrency = new Currency { Amount = 0, Code = "" }


            };

            return await Task.FromResult<InitiateOrderCommand>(clientObject);
        }

        /// <summary>
        /// Builds six rows under the payment details group. The amount label depends on the
        /// direction: sell, purchase or, otherwise, conversion. Amounts are formatted with their
        /// own currency codes. The rate row shows Rate.Sell for Sell and Rate.Buy for Buy, and "0"
        /// for Conversion or when no rate was found. Both account numbers are read directly, so
        /// DebtorAccount and CreditorAccount must be set.
        /// </summary>
        protected override List<GroupedTransferDetail> GenerateTransferDetailList()
        {
            var transferDetailsList = new List<GroupedTransferDetail>
            {
                new GroupedTransferDetail(
                        "payment_payment_details",
                        "payment_currency_exchange_debtor_account_number",
                        PaymentData.DebtorAccount.AccountNumber),
                new GroupedTransferDetail(
                        "payment_payment_details",
                        "payment_currency_exchange_creditor_account_number",
                        PaymentData.CreditorAccount.AccountNumber),
                new GroupedTransferDetail(
                        "payment_payment_details",
                        PaymentData.Direction == Directions.Sell
                            ? "payment_currency_exchange_amount_sell"
                            : PaymentData.Direction == Directions.Buy
                                ? "payment_currency_exchange_amount_purchase"
                                : "payment_currency_exchange_amount_conversion",
                        PaymentData.InstructedAmount?.Amount.FormatCurrencyAmount(PaymentData.InstructedAmount?.Code)),
                new GroupedTransferDetail(
                        "payment_payment_details",
                        "payment_currency_exchange_amount_local",
                        PaymentData.LocalAmount?.Amount.FormatCurrencyAmount(PaymentData.LocalAmount?.Code)),
                new GroupedTransferDetail(
                        "payment_payment_details",
                        "payment_currency_exchange_fee",
                        PaymentData.Fee?.Amount.FormatCurrencyAmount(PaymentData.Fee?.Code)),
                new GroupedTransferDetail(
                        "payment_payment_details",
                        "payment_currency_exchange_rate",
                        PaymentData.Direction == Directions.Sell
                            ? PaymentData.Rate?.Sell.FormatAmount() ?? "0"
                            : PaymentData.Direction == Directions.Buy ? PaymentData.Rate?.Buy.FormatAmount() ?? "0" : "0")

            };

            return transferDetailsList;
        }

        #endregion


        /// <summary>
        /// Keeps only current and credit-card accounts, then filters by currency. Sell and
        /// Conversion keep accounts not in the local currency, and Buy keeps local-currency
        /// accounts. For example, for Buy only a local-currency current account qualifies as the
        /// debit side.
        /// </summary>
        protected virtual List<DataObject<Account>> FilterFrom(RangedObservableCollection<DataObject<Account>> input)
        {
            return input.Where(x =>
                                  (x.Value.Kind == "current-account"
                                  || x.Value.Kind == "credit-card-account")
                                  && ((PaymentData.Direction == Directions.Sell && x.Value.Currency != App.Config.FactoryConfig_Local_Currency)
                                      || (PaymentData.Direction == Directions.Buy && x.Value.Currency == App.Config.FactoryConfig_Local_Currency)
                                      || (PaymentData.Direction == Directions.Conversion && x.Value.Currency != App.Config.FactoryConfig_Local_Currency))).ToList();
        }

        /// <summary>
        /// The account service hands the loaded list to the callback, which filters it, attaches
        /// commands to each item and replaces AccountCollectionFrom. Without an account service the
        /// list is set empty. The method returns true either way, leaving empty lists for
        /// CheckAccounts to report.
        /// </summary>
        protected override async Task<bool> SetAccountCollectionFrom()
        {
            //uvek se ucitavaju svi nalozi
            if (accountService != null)
                await accountService.GetListAsync(null,
                                 Kind,
                                 (accounts) =>
                                 {
                                     var filteredList = FilterFrom(accounts);

                                     foreach (var item in filteredList)
                                     {
                                         item["IsMultyCurrency"] = false;

                                         // Tapping a debit account opens the base picker, while
                                         // credit accounts use OpenSelectAccountToCommand.
                                         item["ItemCommand"] = OpenSelectAccountCommand;
                                         item["ItemCurrencyChangeCommand"] = CurrencyChangeCommand;
                                     }

                                     AccountCollectionFrom = new RangedObservableCollection<DataObject<Account>>(filteredList);

                                     // A debit account is chosen by default only when none is set
                                     // yet, so a debtor account already in PaymentData is kept.
                                     if (string.IsNullOrWhiteSpace(PaymentData.DebtorAccount?.AccountNumber) && AccountCollectionFrom?.Count > 0)
                                     {
                                         // The default-account key depends on the direction, with
                                         // Conversion as the fallback for any direction other than
                                         // Sell or Buy. When GetDefaultAccount returns null, the
                                         // debtor is still set, but with a null account number.
                                         var defaultAccount = GetDefaultAccount(PaymentData.Direction == Directions.Sell
                                                                                                                                        ? "Exchange/ExchangeOrders/Sell"
                                                                                                                                        : PaymentData.Direction == Directions.Buy
                                                                                                                                            ? "Exchange/ExchangeOrders/Purchase"
                                                                                                                                            : "Exchange/ExchangeOrders/Conversion");
                                         PaymentData.DebtorAccount = new Account
                                         {
                                             AccountNumber = defaultAccount?.Value?.AccountNumber
                                         };
                                     }

                                 });
            else
                AccountCollectionFrom = new RangedObservableCollection<DataObject<Account>>();

            return true;
        }

        /// <summary>
        /// Drops debit-card accounts and the current debtor account, so money cannot move into the
        /// account it leaves. Sell keeps local-currency accounts, while Buy and Conversion keep
        /// foreign-currency ones. PaymentData.DebtorAccount is read directly, so it must be
        /// non-null when the credit list is filtered.
        /// </summary>
        protected virtual List<DataObject<Account>> FilterTo(RangedObservableCollection<DataObject<Account>> input)
        {
            var direction = PaymentData.Direction;

            return input.Where(x =>
                                 x.Value.Kind != "debit-card-account" &&
                                 (string.IsNullOrWhiteSpace(PaymentData.DebtorAccount.AccountNumber)
                                 || x.Value.AccountNumber != PaymentData.DebtorAccount.AccountNumber)
                                 && ((PaymentData.Direction == Directions.Sell && x.Value.Currency == App.Config.FactoryConfig_Local_Currency)
                                     || (PaymentData.Direction == Directions.Buy && x.Value.Currency != App.Config.FactoryConfig_Local_Currency)
                                     || (PaymentData.Direction == Directions.Conversion && x.Value.Currency != App.Config.FactoryConfig_Local_Currency))).ToList();
        }

        /// <summary>
        /// Works like SetAccountCollectionFrom but uses FilterTo and OpenSelectAccountToCommand.
        /// Because FilterTo excludes the selected debtor, the debit side should be resolved before
        /// this list is built.
        /// </summary>
        protected override async Task<bool> SetAccountCollectionTo()
        {
            //uvek se ucitavaju svi nalozi
            if (accountService != null)
                await accountService.GetListAsync(null,
                                  Kind,
                                  (accounts) =>
                                  {
                                      var filteredList = FilterTo(accounts);

                                      foreach (var item in filteredList)
                                      {

                                          item["IsMultyCurrency"] = false;

                                          item["ItemCommand"] = OpenSelectAccountToCommand;
                                          item["ItemCurrencyChangeCommand"] = CurrencyChangeCommand;
                                      }

                                      AccountCollectionTo = new RangedObservableCollection<DataObject<Account>>(filteredList);

                                      // When no creditor is set, the first filtered account
                                      // becomes the creditor. For Buy and Conversion,
                                      // SetCurrencyCodesList later reads currencies from this
                                      // account.
                                      if (string.IsNullOrWhiteSpace(PaymentData.CreditorAccount?.AccountNumber) && AccountCollectionTo?.Count > 0)
                                      {
                                          PaymentData.CreditorAccount = new Account
                                          {
                                              AccountNumber = AccountCollectionTo.FirstOrDefault().Value?.AccountNumber
                                          };
                                      }
                                  });
            else
                AccountCollectionTo = new RangedObservableCollection<DataObject<Account>>();

            // Returns true even when no credit accounts were found. Empty lists are reported by
            // CheckAccounts instead.
            return await Task.FromResult(true);
        }


        /// <summary>
        /// Offers repeat, receipt download and the exchange order list after a transaction. It also
        /// makes the more-options button visible again after SetConfirmationActionButtonVisibility
        /// hid it.
        /// </summary>
        protected override List<MenuItem> GeneratePostTransactionMenuItems()
        {
            IsVisibleShowMoreOptionsButton = true;

            var menuItems = new List<MenuItem> {

                    new MenuItem
                    {
                        Parametar = PaymentActions.RepeatPayment.ToString(),

                        Name = PaymentActions.RepeatPayment.ToString(),

                        TitleKey = "payment_repeat_payment",

                        TooltipKey = "payment_repeat_payment_tooltip"
                    },
                    new MenuItem
                    {
                        Parametar = PaymentActions.DownloadTransferReceipt.ToString(),

                       Name = PaymentActions.DownloadTransferReceipt.ToString(),

                        TitleKey = "payment_download_transfer_receipt",

                        TooltipKey = "payment_download_transfer_receipt_tooltip"
                    },
                    new MenuItem
                    {
                        Parametar = PaymentActions.SeeTransferList.ToString(),

                        Name = PaymentActions.SeeTransferList.ToString(),

                        TitleKey = "payment_see_exchange_list",

                        TooltipKey = "payment_see_exchange_list_tooltip"
                    }
                };

            return menuItems;
        }

        /// <summary>
        /// Returns the geolocation action followed by a new-order action whose title matches the
        /// direction. Any direction other than Sell or Buy gets the conversion title.
        /// </summary>
        protected override List<MenuItem> AddMoreOptionsToPostTransactionMenuItems()
        {
            MenuItem newPaymentItem = null;

            if (PaymentData.Direction == Directions.Sell)
            {
                newPaymentItem = new MenuItem
                {
                    Parametar = PaymentActions.NewPayment.ToString(),

                    Name = PaymentActions.NewPayment.ToString(),

                    TitleKey = "payment_new_exchange_sell",

                    TooltipKey = "payment_new_exchange_sell_tooltip"
                };
            }
            else if (PaymentData.Direction == Directions.Buy)
            {
                newPaymentItem = new MenuItem
                {
                    Parametar = PaymentActions.NewPayment.ToString(),

                    Name = PaymentActions.NewPayment.ToString(),

                    TitleKey = "payment_new_exchange_purchase",

                    TooltipKey = "payment_new_exchange_purchase_tooltip"
                };
            }
            else
            {
                newPaymentItem = new MenuItem
                {
                    Parametar = PaymentActions.NewPayment.ToString(),

                    Name = PaymentActions.NewPayment.ToString(),

                    TitleKey = "payment_new_exchange_conversion",

                    TooltipKey = "payment_new_exchange_conversion_tooltip"
                };
            }


            var menuItems = new List<MenuItem> {

                   new MenuItem
                   {
                       Parametar = PaymentActions.SetGeolocation.ToString(),

                       Name = PaymentActions.SetGeolocation.ToString(),

                       TitleKey = "payment_set_geolocation",

                       TooltipKey = "payment_set_geolocation_tooltip"
                   },
                   newPaymentItem
           };

            return menuItems;
        }

        /// <summary>
        /// Opens the currency exchange order list with default navigation parameters and returns
        /// only whether the navigation succeeded.
        /// </summary>
        public override async Task<bool> GotoPaymentOrderListAsync()
        {
            var parametar = new CurrencyExchangeOrdersNavigationParams();

            var result = await NavigationService.NavigateToAsync<CurrencyExchangeOrdersViewModel>(parametar);

            return result.Success;
        }
    }
}
