/*
 * Runs a three-step balance-transfer wizard over the accounts returned by the account service.
 * Debtor choices are current and credit-card accounts, creditor choices are every kind except
 * debit-card accounts, and each list item gets its own currency list, selection command and
 * currency-change command. An empty debtor is filled from the default account, and the amount
 * currency is narrowed to that debtor's currency. An empty creditor is then picked to match that
 * currency, so the debtor list and currency list must be ready before the creditor list loads.
 * Moving forward requires successful validation and fee calculation before the transfer details
 * are generated.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.Services;
using BelneTo.DEM.Payment.Interfaces;
using BelneTo.DEM.Payment.ViewModels;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using MenuItem = BelneTo.DEM.Core.Models.MenuItem;
using BelneTo.DEM.Payment.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Usecases.BalanceTransfer
{
    public class BalanceTransferViewModel : PaymentWizardViewModel<Models.BalanceTransferTransferObject, Rest.PaymentAPI.DataContracts.Models.BalanceTransfer, Rest.PaymentAPI.DataContracts.Models.BalanceTransfer>
    {
        /// <summary>
        /// Null until InitiateCommands runs; creditor list items use it as their ItemCommand so a
        /// tap opens account selection in the To direction.
        /// </summary>
        public Command OpenSelectAccountToCommand;
        protected override string PageTitleKey => "payment_balance_transfer";
        /// <summary>
        /// Also passed as the kind argument to GetListAsync when both account lists are loaded.
        /// </summary>
        protected override string Kind => "balance-transfer";
        protected override string InitiatePaymentActivitySpecificationId => "Payment.BalanceTransfers.Initiate";
        public BalanceTransferViewModel(IAccountService accountService,
           IBalanceTransferService paymentService,
           IBalanceTransferBasicValidate paymentValidationService,
           IConvertTransferObjectToApiClientModelService convertObjectService)
           : base(accountService, paymentService, paymentValidationService, convertObjectService)
        {
            // Stored as a string, presumably for display in the wizard header.
            TotalNumberOfSteps = "3";
        }
        /// <summary>
        /// Adds the creditor-selection command, then lets the base create its shared commands, such
        /// as the debtor-selection and currency-change commands used by the list items.
        /// </summary>
        protected override void InitiateCommands()
        {
            // Commands

            this.OpenSelectAccountToCommand = new Command(async () =>
            {
                await this.OpenSelectAccount(AccountDirection.To);
            });

            base.InitiateCommands();
        }
        protected override async Task<bool> SetConfirmationActionButtonVisibility()
        {
            // The extra-options button stays hidden on the confirmation step;
            // GeneratePostTransactionMenuItems turns it back on after the transaction.
            this.IsVisibleShowMoreOptionsButton = false;

            return await Task.FromResult(true);
        }

        protected override async Task<bool> SetTitlesAndSubtitles()
        {
            // Base titles are set first, then the two result messages receive
            // balance-transfer-specific translations.
            await base.SetTitlesAndSubtitles();

            SuccessfulPaymentMessage = App.Translation["payment_successful_payment_balance_transfer_description"];
            FailedPaymentMessage = App.Translation["payment_payment_failed_balance_transfer_description"];

            return await Task.FromResult(true);
        }
        protected override async Task NextPageAsync()
        {
            // Validation and fee calculation run under the device loading indicator; a false
            // result keeps the user on the current step.
            var result = await this.App.Device.SetLoadingAsync(() => CanGoToNextPage());
            if (!result)
            {
                return;
            }

            // Reached only after both validation and fee calculation succeeded, so details are
            // generated from validated data that includes a calculated fee.
            this.GenerateDetails();

            await base.NextPageAsync();
        }

        /// <summary>
        /// Checks run in order and stop at the first failure. A validation failure returns false
        /// with no message here, while a fee failure shows a translated error before returning
        /// false.
        /// </summary>
        protected virtual async Task<bool> CanGoToNextPage()
        {
            var isValidated = await this.ValidatePaymentNextStep();
            if (!isValidated)
            {
                return false;
            }

            var isFeeCalculated = await this.CalculateFee();
            if (!isFeeCalculated)
            {
                await this.App.Device.DisplayMessageAsync(this.App.Translation["payment_fee-calculation_caused_a_problem"]);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds four summary rows: debtor account number, creditor account number, amount and
        /// fee, the last two grouped under payment details. DebtorAccount and CreditorAccount must
        /// be non-null at this point.
        /// </summary>
        protected override List<GroupedTransferDetail> GenerateTransferDetailList()
        {
            var groupedTransferDetail = new List<GroupedTransferDetail>
            {
                new GroupedTransferDetail("payment_debtor", "payment_debtor_account_number",this.PaymentData.DebtorAccount.AccountNumber),
                new GroupedTransferDetail("payment_creditor", "payment_creditor_account_number",this.PaymentData.CreditorAccount.AccountNumber)
            };

            // If InstructedAmount is null, the whole null-conditional chain is null and the
            // interpolation yields an empty string, so the row shows no amount instead of failing.
            // The fee row below behaves the same way for a missing Fee.
            groupedTransferDetail.Add(new GroupedTransferDetail("payment_payment_details", "payment_amount", $"{this.PaymentData.InstructedAmount?.Amount.FormatCurrencyAmount(this.PaymentData.InstructedAmount?.Code)}"));

            groupedTransferDetail.Add(new GroupedTransferDetail("payment_payment_details", "payment_fee", $"{this.PaymentData.Fee?.Amount.FormatCurrencyAmount(this.PaymentData.Fee?.Code)}"));

            return groupedTransferDetail;
        }

        /// <summary>
        /// Without an account service the debtor list becomes empty. Otherwise the callback
        /// receives the loaded accounts, filters them and fills the collection.
        /// </summary>
        protected override async Task<bool> SetAccountCollectionFrom()
        {
            if (this.accountService != null)
            {
                var result = await this.accountService.GetListAsync(null, this.Kind, (accounts) =>
                {
                    // Keeps only current-account and credit-card-account kinds, whatever the
                    // variable name suggests.
                    var debitCardAccounts = accounts.Where(x => x.Value.Kind == "current-account" || x.Value.Kind == "credit-card-account").ToList();

                    foreach (var account in debitCardAccounts)
                    {
                        // Each account offers only the configured local currency and is marked
                        // single-currency; tapping it invokes the base debtor-selection command.
                        account["CurrencyList"] = new List<string>() { App.Config.FactoryConfig_Local_Currency };
                        account["IsMultyCurrency"] = false;
                        account["ItemCommand"] = this.OpenSelectAccountCommand;
                        account["ItemCurrencyChangeCommand"] = this.CurrencyChangeCommand;

                        // Both branches select the account's own currency, because in the first
                        // branch it equals the local currency.
                        if (account.Value.Currency.Equals(App.Config.FactoryConfig_Local_Currency))
                        {
                            this.accountService.SelectCurrencyAsync(account, App.Config.FactoryConfig_Local_Currency);
                        }
                        else
                        {
                            this.accountService.SelectCurrencyAsync(account, account.Value.Currency);
                        }
                    }

                    this.AccountCollectionFrom = new RangedObservableCollection<Core.Models.DataObject<Rest.AccountDataAPI.DataContracts.Models.Account>>(debitCardAccounts);

                    // A default is chosen only when no debtor number is set and at least one
                    // account was listed. If GetDefaultAccount returns null, the debtor is created
                    // with a null account number.
                    if (string.IsNullOrWhiteSpace(this.PaymentData.DebtorAccount?.AccountNumber) && this.AccountCollectionFrom?.Count > 0)
                    {
                        var account = this.GetDefaultAccount("Payment/BalanceTransfers/Index");

                        this.PaymentData.DebtorAccount = new Rest.AccountDataAPI.DataContracts.Models.Account { AccountNumber = account?.Value?.AccountNumber };
                        // The initiate-activity permission is tied to the chosen debtor account
                        // number and this view model's activity specification id.
                        this.InitiatePaymentActivityPermissionType = new UIActivityPermissionsElement { AccountNumber = this.PaymentData.DebtorAccount.AccountNumber, ActivitySpecificationId = this.InitiatePaymentActivitySpecificationId };
                    }
                });
            }
            else
            {
                this.AccountCollectionFrom = new RangedObservableCollection<Core.Models.DataObject<Rest.AccountDataAPI.DataContracts.Models.Account>>();
            }

            return await Task.FromResult(true);
        }
        /// <summary>
        /// Rebuilds the list from scratch on each call, so it holds at most one code: the debtor
        /// account's currency. For example, a debtor listed with "EUR" gives ["EUR"], while no
        /// matching account or a null currency leaves the list empty.
        /// </summary>
        protected override void SetCurrencyCodesList()
        {
            this.AmountCurrencyList = new ObservableCollection<string>();

            // Two listed accounts may share the debtor's account number; the first one is taken.
            var account = AccountCollectionFrom.Where(t => t.Value.AccountNumber.Equals(this.PaymentData.DebtorAccount.AccountNumber)).FirstOrDefault();
            if (account != null)
            {
                if (account.Value.Currency != null && !this.AmountCurrencyList.Contains(account.Value.Currency))
                {
                    this.AmountCurrencyList.Add(account.Value.Currency);
                }
            }
        }
        /// <summary>
        /// The creditor list can include the debtor account itself, because only debit-card
        /// accounts are excluded; the automatic pick below skips the debtor by account number.
        /// </summary>
        protected override async Task<bool> SetAccountCollectionTo()
        {
            if (this.accountService != null)
            {
                var result = await this.accountService.GetListAsync(null, this.Kind, (accounts) =>
                {
                    var allAccounts = accounts.Where(x => x.Value.Kind != "debit-card-account").ToList();

                    foreach (var account in allAccounts)
                    {
                        account["CurrencyList"] = new List<string>() { App.Config.FactoryConfig_Local_Currency };
                        account["IsMultyCurrency"] = false;
                        // Creditor items use the To-direction command, whereas debtor items use
                        // the base selection command.
                        account["ItemCommand"] = this.OpenSelectAccountToCommand;
                        account["ItemCurrencyChangeCommand"] = this.CurrencyChangeCommand;

                        if (account.Value.Currency.Equals(App.Config.FactoryConfig_Local_Currency))
                        {
                            this.accountService.SelectCurrencyAsync(account, App.Config.FactoryConfig_Local_Currency);
                        }
                        else
                        {
                            this.accountService.SelectCurrencyAsync(account, account.Value.Currency);
                        }
                    }
                    this.AccountCollectionTo = new RangedObservableCollection<Core.Models.DataObject<Rest.AccountDataAPI.DataContracts.Models.Account>>(allAccounts);

                    if (string.IsNullOrWhiteSpace(this.PaymentData.CreditorAccount?.AccountNumber) && this.AccountCollectionTo?.Count > 0)
                    {
                        // The currency to match comes from the instructed amount's code, else the
                        // first entry of AmountCurrencyList, else null, which means any currency.
                        var code = this.PaymentData?.InstructedAmount?.Code ?? this.AmountCurrencyList?.FirstOrDefault();
                        // Picks the first account whose number differs from the debtor's and whose
                        // currency matches. For example, with debtor A1 in EUR and no amount yet,
                        // the code is "EUR" and the first non-A1 EUR account wins. If none
                        // matches, the creditor is created with a null number.
                        var account = AccountCollectionTo.Where(t => t.Value.AccountNumber != this.PaymentData.DebtorAccount.AccountNumber && (code == null || t.Value.Currency == code)).
                                                            FirstOrDefault();
                        this.PaymentData.CreditorAccount = new Rest.AccountDataAPI.DataContracts.Models.Account { AccountNumber = account?.Value?.AccountNumber };
                    }
                });
            }
            else
            {
                this.AccountCollectionTo = new RangedObservableCollection<Core.Models.DataObject<Rest.AccountDataAPI.DataContracts.Models.Account>>();
            }

            return await Task.FromResult(true);
        }
        /// <summary>
        /// Re-enables the extra-options button that the confirmation step hid, and returns the two
        /// primary follow-up actions.
        /// </summary>
        protected override List<MenuItem> GeneratePostTransactionMenuItems()
        {
            IsVisibleShowMoreOptionsButton = true;
            return new List<MenuItem>()
            {
                new MenuItem() { Parametar = PaymentActions.RepeatPayment.ToString(), Name = PaymentActions.RepeatPayment.ToString(), TitleKey = "payment_repeat_payment", TooltipKey = "payment_repeat_payment_tooltip" },

                new MenuItem() { Parametar = PaymentActions.SaveAsTemplate.ToString(), Name = PaymentActions.SaveAsTemplate.ToString(), TitleKey = "payment_save_as_template", TooltipKey = "payment_save_as_template_tooltip" },
            };
        }

        /// <summary>
        /// Secondary actions. For every item, Parametar and Name both hold the PaymentActions
        /// member name, while TitleKey and TooltipKey are translation keys; the new-payment tooltip
        /// has a balance-transfer-specific key.
        /// </summary>
        protected override List<MenuItem> AddMoreOptionsToPostTransactionMenuItems()
        {
            var menuItems = new List<MenuItem>()
            {
                new MenuItem() { Parametar = PaymentActions.DownloadTransferReceipt.ToString(), Name = PaymentActions.DownloadTransferReceipt.ToString(), TitleKey = "payment_download_transfer_receipt", TooltipKey = "payment_download_transfer_receipt_tooltip" },

                new MenuItem() { Parametar = PaymentActions.SeeTransferList.ToString(), Name = PaymentActions.SeeTransferList.ToString(), TitleKey = "payment_see_transfer_list", TooltipKey = "payment_see_transfer_list_tooltip" },

                new MenuItem() { Parametar = PaymentActions.TellFriend.ToString(), Name = PaymentActions.TellFriend.ToString(), TitleKey = "payment_tell_a_friend", TooltipKey = "payment_tell_a_friend_tooltip" },
                new MenuItem() { Parametar = PaymentActions.SetTransferImage.ToString(), Name = PaymentActions.SetTransferImage.ToString(), TitleKey = "payment_set_transfer_image", TooltipKey = "payment_set_transfer_image_tooltip" },
                new MenuItem() { Parametar = PaymentActions.SetGeolocation.ToString(), Name = PaymentActions.SetGeolocation.ToString(), TitleKey = "payment_set_geolocation", TooltipKey = "payment_set_geolocation_tooltip" },

                new MenuItem() { Parametar = PaymentActions.NewPayment.ToString(), Name = PaymentActions.NewPayment.ToString(), TitleKey = "payment_new_payment", TooltipKey = "payment_new_payment_tooltip_balance_transfer" },
            };

            return menuItems;
        }
    }
}
