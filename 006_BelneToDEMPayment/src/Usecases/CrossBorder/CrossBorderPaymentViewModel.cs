/*
 * Runs a three-step wizard for foreign-currency transfers on top of PaymentWizardViewModel,
 * filling in the parts the base wizard leaves to subclasses through overrides. Source accounts are
 * narrowed to current and credit-card accounts that are not in the local currency, and the first
 * of them becomes the default debtor. The amount currency is then locked to the debtor account's
 * currency and rebuilt whenever the selected account changes. Initialization fails with a message
 * when no suitable account exists. Moving forward runs validation and fee calculation under a
 * loading indicator before the base wizard advances, and fixed menus list the follow-up actions
 * after a transfer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

using BelneTo.DEM.Components.Behaviors;
using BelneTo.DEM.Components.Controls;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.Pages;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.DEM.Payment.Interfaces;
using BelneTo.DEM.Payment.Models;
using BelneTo.DEM.Payment.ViewModels;

using Plugin.Permissions;
using Plugin.Permissions.Abstractions;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using static Xamarin.Essentials.Permissions;

using AccountResources = BelneTo.Rest.AccountDataAPI.DataContracts.Models.Account;
using CrossBorderTransferResources = BelneTo.Rest.PaymentAPI.DataContracts.Models.CrossBorderTransfer;
using CurrencyResources = BelneTo.Rest.PaymentAPI.DataContracts.Models.Currency;

namespace BelneTo.DEM.Payment.Usecases.CrossBorder
{
    public class CrossBorderPaymentViewModel : PaymentWizardViewModel<CrossBorderTransferObject, CrossBorderTransferResources, CrossBorderTransferResources>
    {
        protected override string PageTitleKey { get => "payment_foreign_payment"; }
        /// <summary>
        /// Also passed as the kind argument when the source account list is requested in
        /// SetAccountCollectionFrom.
        /// </summary>
        protected override string Kind { get => "cross-border-transfer"; }
        public Command<string> AddAttachmentCommand { get; protected set; }
        /// <summary>
        /// Bindable delegate stored through GetValue/SetValue; InitiateCommands assigns it to
        /// forward its argument to OpenTemplatesBeneficiariesAsync.
        /// </summary>
        public Func<object, Task<bool>> PopUpTemplatesBeneficiaries
        {
            get => GetValue<Func<object, Task<bool>>>();
            protected set => SetValue(value);
        }

        public CrossBorderPaymentViewModel(IAccountService accountService, ICrossBorderTransferService paymentService, ICrossBorderTransferBasicValidate paymentValidationService, IConvertTransferObjectToApiClientModelService convertObjectService) : base(accountService, paymentService, paymentValidationService, convertObjectService)
        {
            // The step count is kept as text, not as a number.
            TotalNumberOfSteps = "3";
        }

        protected override async Task<bool> SetTitlesAndSubtitles()
        {
            await base.SetTitlesAndSubtitles();
            SuccessfulPaymentMessage = App.Translation["payment_successful_foreign_description"];
            FailedPaymentMessage = App.Translation["payment_failed_foreign_description"];

            return await Task.FromResult(true);
        }

        protected override async Task<bool> SetAccountCollectionFrom()
        {
            if (accountService != null)
            {

                // All list handling happens inside this callback, so the collection and the debtor
                // defaults are set only when the service delivers accounts.
                await accountService.GetListAsync(null, Kind, accounts =>
                {
                    // Keeps an account only if both conditions hold: a current account in the
                    // local currency is dropped, and any other kind is dropped whatever its
                    // currency.
                    var modifiedAccounts = accounts.Where(x => (x.Value.Kind == "current-account" || x.Value.Kind == "credit-card-account") && x.Value.Currency != App.Config.FactoryConfig_Local_Currency).ToList();

                    foreach (var account in modifiedAccounts)
                    {
                        // Each account gets a one-entry currency list and is marked
                        // single-currency, so its currency picker offers only the account's own
                        // currency.
                        account["CurrencyList"] = new List<string>() {
                            account.Value.Currency
                        };

                        account["IsMultyCurrency"] = false;
                        // Routes row taps and currency changes on each account item back to this
                        // view model's commands.
                        account["ItemCommand"] = OpenSelectAccountCommand;
                        account["ItemCurrencyChangeCommand"] = CurrencyChangeCommand;

                        accountService.SelectCurrencyAsync(account, account.Value.Currency);
                    }

                    AccountCollectionFrom = new RangedObservableCollection<DataObject<AccountResources>>(modifiedAccounts);
                    // An account number already present in PaymentData is kept; only a missing or
                    // whitespace number is replaced, and then only the number and currency of the
                    // first filtered account are copied.
                    if (string.IsNullOrWhiteSpace(PaymentData.DebtorAccount?.AccountNumber) && AccountCollectionFrom?.Count > 0)
                    {
                        PaymentData.DebtorAccount = new AccountResources
                        {
                            AccountNumber = AccountCollectionFrom.FirstOrDefault().Value?.AccountNumber,
                            Currency = AccountCollectionFrom.FirstOrDefault().Value?.Currency,
                        };
                    }

                    // The debtor name falls back to the signed-in user's name only when none is
                    // set.
                    if (string.IsNullOrWhiteSpace(PaymentData.DebtorName))
                    {
                        PaymentData.DebtorName = App.Session.User.Name;
                    }
                });

            }
            else
            {
                // Without an account service the list is empty, so CheckAccounts later stops
                // initialization.
                AccountCollectionFrom = new RangedObservableCollection<DataObject<AccountResources>>();
            }

            return await Task.FromResult(true);
        }

        /// <summary>
        /// Amounts can only be entered in the debtor account's currency. PaymentData.DebtorAccount
        /// must already be set when this runs, or the initializer throws.
        /// </summary>
        protected override void SetCurrencyCodesList()
        {
            AmountCurrencyList = new System.Collections.ObjectModel.ObservableCollection<string>() {
                PaymentData.DebtorAccount.Currency
            };
        }

        public override async Task<bool> OnSelectionAccountChangeSubscriberAsync(object sender, SelectionAccountChangeEventArgs args)
        {
            // The base handler runs first so that PaymentData.DebtorAccount already holds the
            // newly chosen account before the currency list is rebuilt from it.
            bool output = await base.OnSelectionAccountChangeSubscriberAsync(sender, args);

            AmountCurrencyList = new System.Collections.ObjectModel.ObservableCollection<string>() {
                PaymentData.DebtorAccount.Currency
            };

            return output;
        }

        public override async Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            bool output = await base.InitializeAsync(navigationParameters);

            // The || short-circuits, so CheckAccounts and its message run only after the base
            // initialization succeeded; either failure makes the whole call return false.
            if (output == false || await CheckAccounts() == false)
            {
                return false;
            }

            return true;
        }

        protected virtual async Task<bool> CheckAccounts()
        {
            // Shows a translated notice and reports failure when the filtered account list is null
            // or empty.
            if (AccountCollectionFrom == null || AccountCollectionFrom.Count() == 0)
            {
                await App.Device.DisplayMessageAsync(App.Translation["payment_foreign_no_acccounts_from"]);
                return false;
            }

            return true;
        }



        protected override async Task<bool> ValidatePaymentAsync(CrossBorderTransferResources clientObject = null)
        {
            var baseResult = base.ValidatePaymentAsync(clientObject);

            return await baseResult;
        }

        protected override void InitiateCommands()
        {
            PopUpTemplatesBeneficiaries = (paramtar) =>
            {
                return OpenTemplatesBeneficiariesAsync(paramtar);
            };

            // The attach command receives a string key naming which attachment slot was tapped.
            AddAttachmentCommand = this.CreateDelegateCommand<string>(AttachFileAsync);
            base.InitiateCommands();
        }

        protected virtual async Task AttachFileAsync(string attachpath)
        {
            // Storage permission is checked first and requested at most once; if it is still not
            // granted afterwards the method returns without any message.
            var status = await permissions.CheckPermissionsAsync(Permission.Storage);

            if (status != PermissionStatus.Granted)
            {

                status = await permissions.RequestPermissionAsync(Permission.Storage);

                if (status != PermissionStatus.Granted)
                {
                    return;
                }
            }

            // The picked media file is disposed when the block ends; a cancelled pick returns null
            // and ends the method.
            using (var file = await Plugin.Media.CrossMedia.Current.PickPhotoAsync(new Plugin.Media.Abstractions.PickMediaOptions()))
            {
                if (file == null)
                {
                    return;
                }

                using (Stream stream = file.GetStream())
                using (BinaryReader br = new BinaryReader(stream))
                {
                    // Reads the whole file into memory in one call, sized from the stream length.
                    var bytes = br.ReadBytes((int)stream.Length);
                    switch (attachpath)
                    {
                        case "fk":
                            break;
                        case "instd_pl":
                            break;
                        case "lk_2":
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        public override async Task<bool> StartAsync()
        {
            // The countries list is loaded before the base start sequence runs.
            await SetCountriesList();
            return await base.StartAsync();
        }

        protected override async Task NextPageAsync()
        {
            // Validation and fee calculation run behind the loading indicator; on failure the user
            // stays on the current step.
            if (await App.Device.SetLoadingAsync(() => CanGoToNextPage()) == false)
            {
                return;
            }

            // Details are built only after CanGoToNextPage succeeded, so the fee it calculated is
            // there to show.
            GenerateDetails();
            await base.NextPageAsync();
        }

        protected virtual async Task<bool> CanGoToNextPage()
        {
            // A failed step validation returns without a message here; only a fee failure shows
            // one below.
            if (await ValidatePaymentNextStep() == false)
            {
                return false;
            }

            // Fee calculation comes after validation, so it only runs on data that passed the step
            // checks.
            if (await CalculateFee() == false)
            {
                await App.Device.DisplayMessageAsync(App.Translation["payment_fee-calculation_caused_a_problem"]);
                return false;
            }

            return true;
        }

        protected override async Task<bool> ResolveTemplateValidationService()
        {
            // The template validator is taken from the app's service resolver as the
            // standard-payment template validator.
            templateValidationService = App.ResolveService<IStandardPaymentTemplateBasicValidate>();
            return await Task.FromResult(true);
        }

        protected override List<GroupedTransferDetail> GenerateTransferDetailList()
        {
            var groupedDetailsList = new List<GroupedTransferDetail>();

            // Two rows under the same group key, amount and fee, each formatted with its own
            // currency code; if InstructedAmount or Fee is null, the whole expression gives null
            // for that row's value.
            groupedDetailsList.Add(new GroupedTransferDetail("payment_payment_details", "payment_amount", PaymentData.InstructedAmount?.Amount.FormatCurrencyAmount(PaymentData.InstructedAmount?.Code)));

            groupedDetailsList.Add(new GroupedTransferDetail("payment_payment_details", "payment_fee", PaymentData.Fee?.Amount.FormatCurrencyAmount(PaymentData.Fee?.Code)));

            return groupedDetailsList;
        }

        protected override List<Core.Models.MenuItem> GeneratePostTransactionMenuItems()
        {
            // Side effect: building this menu also makes the "more options" button visible, and
            // its entries come from AddMoreOptionsToPostTransactionMenuItems.
            IsVisibleShowMoreOptionsButton = true;
            // Parametar and Name both carry the PaymentActions enum name, and title and tooltip
            // translation keys follow one naming pattern.
            return new List<Core.Models.MenuItem>()
            {
                new Core.Models.MenuItem() { Parametar = PaymentActions.RepeatPayment.ToString(), Name =  PaymentActions.RepeatPayment.ToString(), TitleKey = "payment_repeat_payment", TooltipKey = "payment_repeat_payment_tooltip"},
                new Core.Models.MenuItem() { Parametar = PaymentActions.SaveAsTemplate.ToString(), Name =  PaymentActions.SaveAsTemplate.ToString(), TitleKey = "payment_save_as_template", TooltipKey = "payment_save_as_template_tooltip"},
                new Core.Models.MenuItem() { Parametar = PaymentActions.SeeTransferList.ToString(), Name =  PaymentActions.SeeTransferList.ToString(), TitleKey = "payment_see_transfer_list", TooltipKey = "payment_see_transfer_list_tooltip"},
            };
        }

        protected override void InitiateProperties()
        {
            base.InitiateProperties();
        }

        protected override List<Core.Models.MenuItem> AddMoreOptionsToPostTransactionMenuItems()
        {
            // Secondary actions listed behind the "more options" button, built the same way as the
            // primary menu.
            return new List<Core.Models.MenuItem>()
            {
                new Core.Models.MenuItem() { Parametar = PaymentActions.SetGeolocation.ToString(), Name =  PaymentActions.SetGeolocation.ToString(), TitleKey = "payment_set_geolocation", TooltipKey = "payment_set_geolocation_tooltip"},
                new Core.Models.MenuItem() { Parametar = PaymentActions.SetTransferImage.ToString(), Name =  PaymentActions.SetTransferImage.ToString(), TitleKey = "payment_set_transfer_image", TooltipKey = "payment_set_transfer_image_tooltip"},
                new Core.Models.MenuItem() { Parametar = PaymentActions.DownloadTransferReceipt.ToString(), Name =  PaymentActions.DownloadTransferReceipt.ToString(), TitleKey = "payment_download_transfer_receipt", TooltipKey = "payment_download_transfer_receipt_tooltip"},
                new Core.Models.MenuItem() { Parametar = PaymentActions.NewPayment.ToString(), Name =  PaymentActions.NewPayment.ToString(), TitleKey = "payment_new_payment", TooltipKey = "payment_new_payment_tooltip"},
            };
        }
    }
}
