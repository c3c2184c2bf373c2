using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Payment.Models;
using BelneTo.DEM.Payment.Interfaces;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using BelneTo.DEM.Payment.ViewModels;
using Xamarin.Essentials;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace BelneTo.DEM.Payment.Usecases.StandardPayment
{
    /// <summary>
    /// ViewModel for Standard Payment process for creating a Credit Transfers Order.
    /// </summary>
    /// <seealso href="xref:BelneTo.DEM.Payment.ViewModels.PaymentWizardViewModel{
    ///            BelneTo.DEM.Payment.Models.StandardPaymentTransferObject,
    ///            BelneTo.Rest.PaymentAPI.DataContracts.Models.CreditTransfer,
    ///            BelneTo.Rest.PaymentAPI.DataContracts.Models.CreditTransfer}"/>
    public class StandardPaymentViewModel : PaymentWizardViewModel
        <
            StandardPaymentTransferObject,
            CreditTransfer,
            CreditTransfer
        >
    {

        /// <summary>
        /// Gets or sets the PopUp Templates Beneficiaries command.
        /// </summary>
        /// <value>
        /// An instance of the <see cref="Func{TResult}"/> class which returns either
        ///   <see langword="true"/> if successful OR <see langword="false"/> if failed.
        /// </value>
        public Func<object, Task<bool>> PopUpTemplatesBeneficiaries { get => GetValue<Func<object, Task<bool>>>(); protected set => SetValue(value); }

        /// <summary>
        /// Gets the "Payment" page title.
        /// </summary>
        /// <value>
        /// An instance of the <see cref="String"/> class which is the page title.
        /// </value>
        protected override string PageTitleKey { get => "payment_standard_payment"; }

        /// <summary>
        /// Gets the "Kind" of account to be matched from list of AccountCollectionFrom.
        /// </summary>
        /// <value>
        /// An instance of the <see cref="String"/> class which is the Kind.
        /// </value>
        protected override string Kind { get => "credit-transfer"; }

        /// <summary>
        /// Initializes a new instance of the <see cref="StandardPaymentViewModel"/> class.
        /// </summary>
        /// <param name="accountService">Instance of the <see cref="IAccountService"/> class.</param>
        /// <param name="paymentService">Instance of the <see cref="IStandardPaymentService"/> class.</param>
        /// <param name="paymentValidationService">Instance of the <see cref="IStandardPaymentBasicValidate"/> class.</param>
        /// <param name="convertObjectService">Instance of the <see cref="IConvertTransferObjectToApiClientModelService"/> class.</param>
        public StandardPaymentViewModel(
                IAccountService accountService,
                IStandardPaymentService paymentService,
                IStandardPaymentBasicValidate paymentValidationService,
                IConvertTransferObjectToApiClientModelService convertObjectService) :
                                base(accountService,
                                    paymentService,
                                    paymentValidationService,
                                    convertObjectService)
        {
            // The wizard for this payment has three steps.
            TotalNumberOfSteps = "3";
        }

        /// <summary>
        /// Sets the titles and subtitles.
        /// </summary>
        /// <returns>
        /// An instance of the <see cref="Task{TResult}"/> class which returns either
        ///   <see langword="true"/> if successful OR <see langword="false"/> if failed.
        /// </returns>
        protected override async Task<bool> SetTitlesAndSubtitles()
        {
            // Base titles are set first, then the success and failure messages specific to credit
            // transfers are added.
            await base.SetTitlesAndSubtitles();

            SuccessfulPaymentMessage = App.Translation["payment_successful_payment_credit_transfer_description"];
            FailedPaymentMessage = App.Translation["payment_payment_failed_credit_transfer_description"];

            // Always reports success; a missing translation does not stop initialisation.
            return await Task.FromResult(true);
        }

        /// <summary>
        /// Sets the account collection for DebtorAccount.
        /// </summary>
        /// <returns>
        /// An instance of the <see cref="Task{TResult}"/> class which returns either
        ///   <see langword="true"/> if successful OR <see langword="false"/> if failed.
        /// </returns>
        protected override async Task<bool> SetAccountCollectionFrom()
        {
            // Without an account service the collection is set to empty rather than left null,
            // which CheckAccounts then reports as no accounts.
            if (accountService != null)
                await accountService.GetListAsync(null, Kind, accounts =>
                {
                    // Only current and card accounts that hold the local currency can be debited,
                    // since this transfer is domestic and in local currency only.
                    var filteredAccounts =
                        accounts
                        .Where(x => (x.Value.Kind == "current-account" || x.Value.Kind == "credit-card-account")
                        && x.GetProperty<IEnumerable<string>>("CurrencyList").Contains(App.Config.FactoryConfig_Local_Currency))
                        .ToList();

                    foreach (DataObject<Rest.AccountDataAPI.DataContracts.Models.Account> account in filteredAccounts)
                    {
                        // Narrows each kept account to the local currency alone, so the account
                        // item offers no other currency to switch to.
                        account["CurrencyList"] = new List<string> { App.Config.FactoryConfig_Local_Currency };
                        account["IsMultyCurrency"] = false;
                        account["ItemCommand"] = OpenSelectAccountCommand;
                        account["ItemCurrencyChangeCommand"] = CurrencyChangeCommand;

                        // The returned task is not awaited, so currency selection may still be
                        // running when the collection below is assigned.
                        accountService.SelectCurrencyAsync(account, App.Config.FactoryConfig_Local_Currency); // Select base currency
                    }

                    AccountCollectionFrom = new RangedObservableCollection<DataObject<Rest.AccountDataAPI.DataContracts.Models.Account>>(filteredAccounts);

                    // Applies a default debtor only when none is set yet, so a debtor already in
                    // the payment data is kept as is.
                    if (string.IsNullOrWhiteSpace(PaymentData.DebtorAccount?.AccountNumber) && AccountCollectionFrom?.Count > 0)
                    {
                        // The default comes from the user interface configuration for this screen;
                        // if it yields nothing, the account number stays null.
                        DataObject<Rest.AccountDataAPI.DataContracts.Models.Account> defaultUIAccount = GetDefaultAccount(scopeName: "Payment/CreditTransfers/Index");

                        PaymentData.DebtorAccount = new Rest.AccountDataAPI.DataContracts.Models.Account
                        {
                            AccountNumber = defaultUIAccount?.Value?.AccountNumber
                        };
                    }
                });
            else
                AccountCollectionFrom = new RangedObservableCollection<DataObject<Rest.AccountDataAPI.DataContracts.Models.Account>>();
            // Returns true whatever the outcome; an empty account list is caught later in
            // InitializeAsync.
            return await Task.FromResult(true);
        }

        /// <summary>
        /// Sets the currency codes list.
        /// </summary>
        protected override void SetCurrencyCodesList()
        {
            // Only the local currency can be chosen for the amount.
            AmountCurrencyList = new ObservableCollection<string>
            {
                App.Config.FactoryConfig_Local_Currency
            };
        }

        /// <summary>
        /// Initializes the asynchronous.
        /// </summary>
        /// <param name="navigationParameters">The navigation parameters.</param>
        /// <returns>
        /// An instance of the <see cref="Task{TResult}"/> class which returns either
        ///   <see langword="true"/> if successful OR <see langword="false"/> if failed.
        /// </returns>
        public override async Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            // The account check runs only after base initialisation succeeds, because the base is
            // what fills AccountCollectionFrom.
            bool output = await base.InitializeAsync(navigationParameters);

            // Initialisation fails when the user has no eligible account; the user is told why in
            // CheckAccounts.
            if (output && await CheckAccounts())
                return true;

            return false;
        }

        /// <summary>
        /// Checks the accounts exist or not.
        /// </summary>
        /// <returns>
        /// A Task containing a boolean value corresponding to the performed action
        /// The parameter is <see langword="true"/> if accounts exist and is <see langword="false"/> if the accounts are not found
        /// </returns>
        /// <see cref="Task{TResult}"/>
        protected virtual async Task<bool> CheckAccounts()
        {
            // Null and empty are treated alike, and both show the no-accounts message.
            if (AccountCollectionFrom == null || AccountCollectionFrom.Count() == 0)
            {
                await App.Device.DisplayMessageAsync(
                    message: App.Translation["payment_standard_no_acccounts_from"],
                    title: null,
                    okText: null);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Initiates the commands.
        /// </summary>
        protected override void InitiateCommands()
        {
            // Defers to OpenTemplatesBeneficiariesAsync, passing the command parameter through
            // unchanged.
            PopUpTemplatesBeneficiaries = paramtar =>
            {
                return OpenTemplatesBeneficiariesAsync(paramtar);
            };

            // Assigned before the base commands are created.
            base.InitiateCommands();
        }

        /// <summary>
        /// Go to the Next page (Confirm Page).
        /// </summary>
        protected override async Task NextPageAsync()
        {
            // Validation and fee calculation run under the loading indicator; on any failure the
            // user stays on the input page.
            if (!await App.Device.SetLoadingAsync(async () => await CanGoToNextPage()))
                return;

            // The summary is built only after the fee has been calculated, so the fee row shows
            // the current value.
            GenerateDetails();
            await base.NextPageAsync();
        }

        /// <summary>
        /// Determine if we can go to the next page (Confirm Page).
        /// </summary>
        /// <returns>
        /// An instance of the <see cref="Task{TResult}"/> class which returns either
        ///   <see langword="true"/> if successful OR <see langword="false"/> if failed.
        /// </returns>
        protected virtual async Task<bool> CanGoToNextPage()
        {
            // Fee calculation is skipped when validation fails, so only a valid payment is priced.
            if (!await ValidatePaymentNextStep())
                return false;

            // A failed validation is expected to show its own message, while a failed fee
            // calculation shows this generic message.
            if (!await CalculateFee())
            {
                await App.Device.DisplayMessageAsync(
                    message: App.Translation["payment_fee-calculation_caused_a_problem"],
                    title: null,
                    okText: null);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Resolves the template validation service.
        /// </summary>
        /// <returns>
        /// An instance of the <see cref="Task{TResult}"/> class.
        /// </returns>
        protected override async Task<bool> ResolveTemplateValidationService()
        {
            // Templates for this payment are validated by the standard-payment rules.
            templateValidationService = App.ResolveService<IStandardPaymentTemplateBasicValidate>();
            return await Task.FromResult(true);
        }

        /// <summary>
        /// Generates the transfer detail list.
        /// </summary>
        /// <returns>An instance of the <see cref="List{T}"/> class.</returns>
        protected override List<GroupedTransferDetail> GenerateTransferDetailList()
        {
            // Rows are grouped by their first key (debtor, creditor, details), and the order of
            // the list is the order shown on the summary.
            List<GroupedTransferDetail> details = new List<GroupedTransferDetail>
            {
                new GroupedTransferDetail("payment_debtor", "payment_debtor_name", PaymentData.DebtorName),
                new GroupedTransferDetail("payment_debtor", "payment_debtor_account_number", PaymentData.DebtorAccount.AccountNumber),
                new GroupedTransferDetail("payment_creditor", "payment_creditor_name", PaymentData.CreditorName),
                new GroupedTransferDetail("payment_creditor", "payment_creditor_account_number", PaymentData.CreditorAccount.AccountNumber),
                new GroupedTransferDetail("payment_payment_details", "payment_model", PaymentData.CreditorReferenceModel),
                new GroupedTransferDetail("payment_payment_details", "payment_reference", PaymentData.CreditorReference)
            };

            // When no amount or fee is set, these rows carry a null value.
            details.Add(new GroupedTransferDetail("payment_payment_details", "payment_amount", PaymentData.InstructedAmount?.Amount.FormatCurrencyAmount(PaymentData.InstructedAmount?.Code)));
            details.Add(new GroupedTransferDetail("payment_payment_details", "payment_fee", PaymentData.Fee?.Amount.FormatCurrencyAmount(PaymentData.Fee?.Code)));

            // PurposeCode must be set; it is shown as code and description joined by a dash.
            details.Add(new GroupedTransferDetail("payment_payment_details", "payment_purpose_code", PaymentData.PurposeCode.Code + " - " + PaymentData.PurposeCode.Description));
            details.Add(new GroupedTransferDetail("payment_payment_details", "core_payment_description", PaymentData.PaymentDescription));
            details.Add(new GroupedTransferDetail("payment_payment_details", "payment_value_date", PaymentData.ValueDate.FormatDate()));
            details.Add(new GroupedTransferDetail("payment_payment_details", "payment_urgent", PaymentData.Urgent.FormatBool()));
            details.Add(new GroupedTransferDetail("payment_payment_details", "payment_funds", PaymentData.ReserveFunds.FormatBool()));

            return details;
        }

        /// <summary>
        /// Generates the post transaction menu items.
        /// </summary>
        /// <returns>An instance of the <see cref="List{T}"/> class.</returns>
        protected override List<MenuItem> GeneratePostTransactionMenuItems()
        {
            // Always makes the button that reveals the extra options visible.
            IsVisibleShowMoreOptionsButton = true;

            return new List<MenuItem>()
            {
                new MenuItem
                {
                    // Parametar and Name both carry the action name, which identifies the action
                    // when it is chosen.
                    Parametar = PaymentActions.RepeatPayment.ToString(),
                    Name = PaymentActions.RepeatPayment.ToString(),
                    TitleKey = "payment_repeat_payment",
                    TooltipKey = "payment_repeat_payment_tooltip"
                },
                new MenuItem
                {
                    Parametar = PaymentActions.SaveAsTemplate.ToString(),
                    Name = PaymentActions.SaveAsTemplate.ToString(),
                    TitleKey = "payment_save_as_template",
                    TooltipKey = "payment_save_as_template_tooltip"
                },
                new MenuItem
                {
                    Parametar = PaymentActions.SeeTransferList.ToString(),
                    Name = PaymentActions.SeeTransferList.ToString(),
                    TitleKey = "payment_see_transfer_list",
                    TooltipKey = "payment_see_transfer_list_tooltip"
                }
            };
        }

        /// <summary>
        /// Adds the more options to post transaction menu items.
        /// </summary>
        /// <returns>An instance of the <see cref="List{T}"/> class.</returns>
        protected override List<MenuItem> AddMoreOptionsToPostTransactionMenuItems()
        {
            // These actions stay hidden until the more-options button is used.
            return new List<MenuItem>()
            {
                new MenuItem
                {
                    Parametar = PaymentActions.SetGeolocation.ToString(),
                    Name = PaymentActions.SetGeolocation.ToString(),
                    TitleKey = "payment_set_geolocation",
                    TooltipKey = "payment_set_geolocation_tooltip"
                },
                new MenuItem
                {
                    Parametar = PaymentActions.SetTransferImage.ToString(),
                    Name = PaymentActions.SetTransferImage.ToString(),
                    TitleKey = "payment_set_transfer_image",
                    TooltipKey = "payment_set_transfer_image_tooltip"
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
                    Parametar = PaymentActions.NewPayment.ToString(),
                    Name = PaymentActions.NewPayment.ToString(),
                    TitleKey = "payment_new_payment",
                    TooltipKey = "payment_new_payment_tooltip"
                }
            };
        }
    }
}
