/*
 * Drives a three-step wizard that sets up a standing order from a generic transfer object. On
 * start it builds the picker lists of translated texts and records each text's code in Codes. On
 * each forward step it maps the picked texts back to codes on the order, then validates, then
 * builds the details before base navigation. It fills the order from the session, and from a
 * credit-transfer template when one is passed. After posting it builds summary rows and three
 * follow-up actions.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Payment.Interfaces;
using BelneTo.DEM.Payment.Models;
using BelneTo.DEM.Payment.Usecases.CurrencyExchangeOrders;
using BelneTo.DEM.Payment.Usecases.StandingOrders;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using System;
using System.Linq;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;

namespace BelneTo.DEM.Payment.ViewModels
{
    public class InitiateStandingOrderWizardViewModel<TPaymentService, TTransferObject> : PaymentWizardViewModel<TTransferObject, InitiateStandingOrderCommand, InitiateStandingOrderCommand> 
        where TPaymentService : IStandingOrderService<TTransferObject>
        where TTransferObject : PaymentTransferObject
    {
        public InitiateStandingOrderWizardViewModel(IAccountService accountService, TPaymentService paymentService, IStandingOrderValidate paymentValidationService, IConvertTransferObjectToApiClientModelService convertObjectService) 
            : base(accountService, paymentService, paymentValidationService, convertObjectService)
        {
            // The step count is held as text, not as a number.
            TotalNumberOfSteps = "3";
        }
        public List<string> Periods { get; set; }
        public List<string> StandingOrderTypeList { get; set; }
        public List<string> ExecutionOptionList { get; set; }
        /// <summary>
        /// The picker lists are built only when base initialization succeeds; otherwise they stay
        /// null.
        /// </summary>
        public override async Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            var output = await base.InitializeAsync(navigationParameters);

            if (output)
            {
                // The configured periods are a comma-separated string of period codes ("P1M"); each
                // piece, as written, with no trimming, is offered as the text of its period.
                Periods = Texts(((IAppServices)App).Config.FactoryConfig_StandingOrder_Periods.Split(','), period => App.Translation[period.ToPeriodValue()]);
                // These entries are translation keys; each offers its text for the code after the
                // "core_" prefix.
                StandingOrderTypeList = Texts(new List<string>() {"core_fixed-amount", "core_sweep-account", "core_limited-sweep"}, key => App.Translation[key]);
                // These go through Texts as well, so picking the text of "core_next-working-day"
                // sends "next-working-day".
                ExecutionOptionList = Texts(new List<string>() { "core_next-working-day", "core_previous-working-day" }, key => App.Translation[key]);
            }

            return output;
        }

        /// <summary>
        /// The code of each text that the pickers offer: a picker sets the text, the order sends
        /// its code.
        /// </summary>
        protected Dictionary<string, string> Codes { get; } = new Dictionary<string, string>();

        /// <summary>
        /// Records, for each code, its text mapped to the code without any "core_" prefix, and
        /// returns the texts in input order. For example, "core_sweep-account" with text T adds T →
        /// "sweep-account". The text function runs twice per code, and codes is enumerated twice,
        /// so it must be re-readable; arrays and lists are.
        /// </summary>
        protected List<string> Texts(IEnumerable<string> codes, Func<string, string> text)
        {
            foreach (string code in codes)
            {
                // Assigning through the indexer means two codes with the same text keep the later
                // code instead of throwing.
                Codes[text(code)] = code.Replace("core_", "");
            }
            return codes.Select(text).ToList();
        }
        /// <summary>
        /// A bindable property stored through GetValue/SetValue; only this class or a subclass can
        /// set it.
        /// </summary>
        public Func<object, Task<bool>> PopUpStandingOrderTypeList
        {
            get => GetValue<Func<object, Task<bool>>>();
            protected set => SetValue(value);
        }
        #region Navigation

        /// <summary>
        /// The check runs under the loading indicator. When it returns false the wizard stays put
        /// and no details are generated.
        /// </summary>
        protected override async Task NextPageAsync()
        {
            if (!await ((IAppServices)App).Device.SetLoadingAsync(() => CanGoToNextPage()))
                return;
            
            // Details are built after CanGoToNextPage has written codes into the order, and before
            // the base moves on.
            GenerateDetails();
            await base.NextPageAsync();
        }

        /// <summary>
        /// The mapping runs before validation, so ValidatePaymentNextStep sees codes such as
        /// "fixed-amount" rather than translated texts.
        /// </summary>
        protected virtual async Task<bool> CanGoToNextPage()
        {
            // A picked text sends its code; with none picked the order keeps its default.
            if (PaymentData is StandingOrderTransferObject order)
            {
                // A null key would make the dictionary lookup throw, so a missing pick looks up ""
                // instead. When nothing matches, the current Period is written back unchanged.
                order.Period = Codes.GetValueOrDefault(order.PeriodTranslated ?? "", order.Period);
                order.StandingOrderType = Codes.GetValueOrDefault(order.StandingOrderTypeTranslated ?? "", order.StandingOrderType);
                order.ExecutionOption = Codes.GetValueOrDefault(order.ExecutionOptionTranslated ?? "", order.ExecutionOption);
            }
            if (!await ValidatePaymentNextStep())
                return false;
            return true;
        }        

        #endregion Navigation

        #region PaymentData

        /// <summary>
        /// Returns the base result whatever happens below. The session fields and debtor are set
        /// only when PaymentData is a StandingOrderTransferObject.
        /// </summary>
        protected override async Task<bool> PopulatePaymentDataAsync()
        {
            var output = await base.PopulatePaymentDataAsync();
            
            var standingOrder = PaymentData as StandingOrderTransferObject;
            if (standingOrder != null)
            {
                standingOrder.CustomerNumber = ((IAppServices)App).Session.UserId;
                // The start date defaults to the local current time, not UTC.
                standingOrder.ActiveFrom = DateTime.Now;
                PaymentData.SetCurrentUserAsDebtor(((IAppServices)App).Session.User);
            }

            // The creditor account, reference and amount are read through a BalanceTransfer cast,
            // and the remaining fields straight from the CreditTransfer. The account is built from
            // its number alone.
            if (navigationParams?.Template?.Instruction is CreditTransfer tmplCreditTransfer)
            {
                standingOrder.CreditorAccount = new Account {AccountNumber = ((BalanceTransfer)tmplCreditTransfer).CreditorAccount};
                standingOrder.CreditorAddress = tmplCreditTransfer.CreditorAddress;
                standingOrder.CreditorName = tmplCreditTransfer.CreditorName;
                standingOrder.TransferDescription = tmplCreditTransfer.PaymentDescription;
                standingOrder.TransferReference = ((BalanceTransfer)tmplCreditTransfer).TransferReference;
                standingOrder.InstrumentCode = tmplCreditTransfer.InstrumentCode;
                standingOrder.Urgency = tmplCreditTransfer.Urgency;
                standingOrder.InstructedAmount = ((BalanceTransfer)tmplCreditTransfer).InstructedAmount;
            }

            return output;
        }

        /// <summary>
        /// The command that is posted comes from paymentService converting the current PaymentData.
        /// </summary>
        protected override async Task<InitiateStandingOrderCommand> ConvertObjectForPost()
        {
            var apiClientObject = base.ConvertObjectForPost();
            InitiateStandingOrderCommand output = await paymentService.ConvertToClientObjectAsync(PaymentData);
            return output;
        }
        
        #endregion PaymentData

        #region PostTransaction

        /// <summary>
        /// Each row is a section key, a label key and a value, across three sections. The pickers
        /// show translated texts here, not the codes. The local name shadows the field with the
        /// standing-order type.
        /// </summary>
        protected override List<GroupedTransferDetail> GenerateTransferDetailList()
        {
            var PaymentData = this.PaymentData as StandingOrderTransferObject;
            List<GroupedTransferDetail> transferDetailList = new List<GroupedTransferDetail>()
            {
                new GroupedTransferDetail(
                    "payment_standing_order", "payment_standing_order_debtor_account_number", PaymentData?.DebtorAccount.AccountNumber),
                new GroupedTransferDetail(
                    "payment_standing_order", "payment_standing_order_creditor_account_number", PaymentData?.CreditorAccount.AccountNumber),
                new GroupedTransferDetail(
                    "payment_standing_order", "payment_standing_order_transfer_description", PaymentData?.TransferDescription),
                new GroupedTransferDetail(
                    "payment_standing_order", "payment_standing_order_transfer_reference", PaymentData?.TransferReference),
                new GroupedTransferDetail(
                    "payment_standing_order_details", "payment_standing_order_type", PaymentData?.StandingOrderTypeTranslated),
                new GroupedTransferDetail(
                    "payment_standing_order_details", "payment_standing_order_amount_local", PaymentData?.InstructedAmount?.Amount.FormatCurrencyAmount(this.PaymentData.InstructedAmount?.Code)),
                new GroupedTransferDetail(
                    "payment_standing_order_details", "payment_standing_order_start_date", PaymentData?.ActiveFrom.FormatDate()),
                new GroupedTransferDetail(
                    "payment_standing_order_details", "payment_standing_order_end_date", PaymentData?.ActiveUntil.FormatDate()),
                new GroupedTransferDetail(
                    "payment_standing_order_details", "payment_standing_order_until_cancelation", PaymentData?.UntilCancelation.ToYesNo()),
                new GroupedTransferDetail(
                    "payment_standing_order_details", "payment_standing_order_period", PaymentData?.PeriodTranslated),
                new GroupedTransferDetail(
                    "payment_standing_order_details", "payment_standing_order_period", PaymentData?.ExecutionOptionTranslated),
                new GroupedTransferDetail(
                    "payment_standing_order_options", "payment_standing_order_nickname", PaymentData?.Nickname)
            };
            return transferDetailList;
        }
        /// <summary>
        /// As a side effect this hides the show-more-options button. Each action uses its enum name
        /// for both Parametar and Name.
        /// </summary>
        protected override List<BelneTo.DEM.Core.Models.MenuItem> GeneratePostTransactionMenuItems()
        {
            IsVisibleShowMoreOptionsButton = false;
            return new List<BelneTo.DEM.Core.Models.MenuItem>
            {
                new BelneTo.DEM.Core.Models.MenuItem()
                {
                    Parametar = PaymentActions.RepeatPayment.ToString(),
                    Name = PaymentActions.RepeatPayment.ToString(),
                    TitleKey = "payment_repeat_payment",
                    TooltipKey = "payment_repeat_payment_tooltip"
                },
                new BelneTo.DEM.Core.Models.MenuItem()
                {
                    Parametar = PaymentActions.SeeTransferList.ToString(),
                    Name = PaymentActions.SeeTransferList.ToString(),
                    TitleKey = "payment_see_transfer_list",
                    TooltipKey = "payment_see_transfer_list_tooltip"
                },
                new BelneTo.DEM.Core.Models.MenuItem()
                {
                    Parametar = PaymentActions.NewPayment.ToString(),
                    Name = PaymentActions.NewPayment.ToString(),
                    TitleKey = "payment_new_payment",
                    TooltipKey = "payment_new_payment_tooltip"
                }
            };
        }
        /// <summary>
        /// After posting, this opens the standing-order list and reports whether navigation
        /// succeeded.
        /// </summary>
        public override async Task<bool> GotoPaymentOrderListAsync()
        {
            NavigationResult result = await NavigationService.NavigateToAsync<StandingOrdersViewModel>();

            return result.Success;
        }
        #endregion PostTransaction
    }
}
