/*
 * Drives a three-step phone top-up transfer built on the generic payment wizard. StartAsync loads
 * the operator codes, then InitializeAsync runs the base setup and stops the wizard when no source
 * account is available. SetAccountCollectionFrom offers only current and credit-card accounts,
 * each treated as single-currency, and fills in a default debtor account and name. The amount
 * currency is always tied to the debtor account's currency. Moving forward validates the step and
 * calculates the fee under a loading indicator before the summary rows are built and the base
 * wizard advances.
 */
using System;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Payment.Interfaces;
using BelneTo.DEM.Payment.Models;
using BelneTo.DEM.Payment.ViewModels;
using BelneTo.Rest.PaymentAPI.DataContracts.UriParams;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using static System.String;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.Usecases.TopUpPayment
{
    public class TopUpPaymentViewModel : PaymentWizardViewModel<TopUpTransferObject
        , TopUpTransfer
        , TopUpTransfer>
    {
        /// <summary>
        /// Static, so every instance shares it; GetOperatorCodes fills it from configuration on
        /// first use and never reloads it.
        /// </summary>
        private static List<string> operatorCodes = null;

        protected override string PageTitleKey { get { return "payment_topup"; } }
        /// <summary>
        /// Also passed to accountService.GetListAsync when loading the source accounts.
        /// </summary>
        protected override string Kind { get { return "topup-transfer"; } }

        public List<string> OperatorCodeList
        {
            get { return GetValue<List<string>>(nameof(OperatorCodeList)); }
            set { SetValue(value, nameof(OperatorCodeList)); }
        }

        #region Constructor
        public TopUpPaymentViewModel(
            IAccountService accountService, 
            ITopUpTransferService paymentService, 
            ITopUpTransferBasicValidate paymentValidationService, 
            IConvertTransferObjectToApiClientModelService convertObjectService) : base(accountService, paymentService, paymentValidationService, convertObjectService)
        {
            TotalNumberOfSteps = "3";
        }
        #endregion

        #region Methods
        protected override async Task<bool> SetTitlesAndSubtitles()
        {
            await base.SetTitlesAndSubtitles();

            SuccessfulPaymentMessage = App.Translation["payment_successful_topup_description"];
            FailedPaymentMessage = App.Translation["payment_failed_topup_description"];

            return await Task.FromResult(true);
        }

        protected override async Task<bool> SetAccountCollectionFrom()
        {
            if (accountService != null)
            {
                await accountService.GetListAsync(null
                    , Kind
                    , (accounts) =>
                    {
                        // Only these two account kinds can be chosen as the debit account.
                        List<DataObject<Account>> accs = accounts.Where(x => x.Value.Kind == "current-account"
                                                                        || x.Value.Kind == "credit-card-account").ToList();

                        foreach (DataObject<Account> acc in accs)
                        {
                            // Each account's currency list holds just its own currency, so the
                            // item shows no currency choice.
                            acc["CurrencyList"] = new List<string> { acc.Value.Currency };
                            acc["IsMultyCurrency"] = false;
                            acc["ItemCommand"] = OpenSelectAccountCommand;
                            acc["ItemCurrencyChangeCommand"] = CurrencyChangeCommand;

                            // Started without awaiting, so the loop moves on before the currency
                            // selection finishes.
                            accountService.SelectCurrencyAsync(acc, acc.Value.Currency);
                        }

                        AccountCollectionFrom = new RangedObservableCollection<DataObject<Account>>(accs);

                        // Preselect Debtor account
                        if (IsNullOrWhiteSpace(PaymentData.DebtorAccount?.AccountNumber)
                            && AccountCollectionFrom?.Count > 0)
                        {
                            DataObject<Account> debtorAccount = GetDefaultAccount("Payment/TopUpTransfers/Index");

                            PaymentData.DebtorAccount = new Account { AccountNumber = debtorAccount?.Value?.AccountNumber, Currency = debtorAccount?.Value?.Currency };
                        }

                        // A debtor name already present is kept; otherwise the signed-in user's
                        // name is used.
                        if (IsNullOrWhiteSpace(PaymentData.DebtorName))
                        {
                            PaymentData.DebtorName = App.Session.User.Name;
                        }

                    });
            }
            else
                AccountCollectionFrom = new RangedObservableCollection<DataObject<Account>>();


            return await Task.FromResult(true);
        }

        protected virtual List<string> GetOperatorCodes()
        {
            // Splits on commas without trimming, so "A,B, C" yields "A", "B" and " C".
            if (operatorCodes == null)
                operatorCodes = new List<string>(App.Config.FactoryConfig_Phone_Operator_Codes.Split(','));

            return operatorCodes;
        }

        #endregion

        #region overrided methods

        public override Task<bool> StartAsync()
        {
            // Set before the base start runs so the list is ready when the wizard begins.
            OperatorCodeList = GetOperatorCodes();
            return base.StartAsync();
        }

        protected override Task<bool> SetConfirmationActionButtonVisibility()
        {
            IsVisibleConfirmationActionInFooter = false;

            return Task.FromResult(true);
        }
        /// <summary>
        /// Reads DebtorAccount without a null check, so a debtor account must already be set when
        /// this runs.
        /// </summary>
        protected override void SetCurrencyCodesList()
        {
            AmountCurrencyList = new ObservableCollection<string>
            {
                PaymentData.DebtorAccount.Currency
            };
        }

        public override async Task<bool> OnSelectionAccountChangeSubscriberAsync(object sender, SelectionAccountChangeEventArgs args)
        {
            var output = await base.OnSelectionAccountChangeSubscriberAsync(sender, args);

            //Set Currency to Selected Debtor currency
            AmountCurrencyList = new ObservableCollection<string>
            {
                PaymentData.DebtorAccount.Currency
            };

            return output;
        }

        public override async Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            var output = await base.InitializeAsync(navigationParameters);

            // CheckAccounts runs only when the base initialization succeeded.
            if (!output
                || !await CheckAccounts())
                return false;

            return true;
        }

        protected virtual async Task<bool> CheckAccounts()
        {
            // A null or empty collection shows a message and returns false, which makes
            // InitializeAsync return false.
            if (AccountCollectionFrom == null || AccountCollectionFrom.Count() == 0)
            {
                await App.Device.DisplayMessageAsync(App.Translation["payment_topup_no_acccounts_from"]);
                return false;
            }

            return true;
        }

        protected override void InitiateCommands()
        {
            base.InitiateCommands();
        }

        protected override async Task NextPageAsync()
        {
            // The checks run behind the loading indicator; on false the wizard stays on the
            // current page and no details are generated.
            if (!await App.Device.SetLoadingAsync(() => CanGoToNextPage()))
                return;

            // Built only after the fee has been calculated, so the fee row shows the computed
            // value.
            GenerateDetails();

            await base.NextPageAsync();
        }

        protected virtual async Task<bool> CanGoToNextPage()
        {
            if(!await ValidatePaymentNextStep())
                return false;

            // Fee calculation is attempted only after step validation passes; a failure shows its
            // own message and blocks navigation.
            if (!await CalculateFee())
            {
                await App.Device.DisplayMessageAsync(App.Translation["payment_fee-calculation_caused_a_problem"]);
                return false;
            }

            return true;
        }

        protected override async Task<bool> ResolveTemplateValidationService()
        {
            // Top-up uses the standard payment template validator.
            templateValidationService = App.ResolveService<IStandardPaymentTemplateBasicValidate>();

            return await Task.FromResult(true);
        }

        /// <summary>
        /// If InstructedAmount or Fee is null, the null-conditional chain yields null, which the
        /// interpolation turns into an empty string in that row.
        /// </summary>
        protected override List<GroupedTransferDetail> GenerateTransferDetailList()
        {
            List<GroupedTransferDetail> details = new List<GroupedTransferDetail>
            {
                new GroupedTransferDetail("payment_payment_details", "payment_phone_number", PaymentData.PhoneNumber),
                new GroupedTransferDetail("payment_payment_details", "payment_amount", $"{PaymentData.InstructedAmount?.Amount.FormatCurrencyAmount(PaymentData.InstructedAmount?.Code)}"),
                new GroupedTransferDetail("payment_payment_details", "payment_fee", $"{PaymentData.Fee?.Amount.FormatCurrencyAmount(PaymentData.Fee?.Code)}")
            };

            return details;
        }

        protected override List<MenuItem> GeneratePostTransactionMenuItems()
        {
            // Shows the button that opens the extra actions listed in
            // AddMoreOptionsToPostTransactionMenuItems.
            IsVisibleShowMoreOptionsButton = true;

            List<MenuItem> items = new List<MenuItem>
            {
                new MenuItem { Parametar = PaymentActions.RepeatPayment.ToString(), Name = PaymentActions.RepeatPayment.ToString(), TitleKey = "payment_repeat_payment", TooltipKey="payment_repeat_payment_tooltip" },
                new MenuItem { Parametar = PaymentActions.SaveAsTemplate.ToString(), Name = PaymentActions.SaveAsTemplate.ToString(), TitleKey = "payment_save_as_template", TooltipKey="payment_save_as_template_tooltip" },
                new MenuItem { Parametar = PaymentActions.SeeTransferList.ToString(), Name = PaymentActions.SeeTransferList.ToString(), TitleKey = "payment_see_transfer_list", TooltipKey="payment_see_transfer_list_tooltip" },
            };

            return items;
        }

        protected override List<MenuItem> AddMoreOptionsToPostTransactionMenuItems()
        {
            var items = new List<MenuItem>
            {
                new MenuItem { Parametar = PaymentActions.SetGeolocation.ToString(), Name = PaymentActions.SetGeolocation.ToString(), TitleKey = "payment_set_geolocation", TooltipKey="payment_set_geolocation_tooltip" },
                new MenuItem { Parametar = PaymentActions.SetTransferImage.ToString(), Name = PaymentActions.SetTransferImage.ToString(), TitleKey = "payment_set_transfer_image", TooltipKey="payment_set_transfer_image_tooltip" },
                new MenuItem { Parametar = PaymentActions.DownloadTransferReceipt.ToString(), Name = PaymentActions.DownloadTransferReceipt.ToString(), TitleKey = "payment_download_transfer_receipt", TooltipKey="payment_download_transfer_receipt_tooltip" },
                new MenuItem { Parametar = PaymentActions.NewPayment.ToString(), Name = PaymentActions.NewPayment.ToString(), TitleKey = "payment_new_payment", TooltipKey="payment_new_payment_tooltip" }
            };

            return items;
        }

        protected override async Task<bool> ValidatePaymentAsync(TopUpTransfer clientObject = null)
        {
            return await Task.FromResult(true);
        }
        #endregion
    }
}
