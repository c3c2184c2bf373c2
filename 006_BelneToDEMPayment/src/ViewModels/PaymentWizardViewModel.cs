/*
 * Abstract base for a multi-step payment wizard: it gathers debtor, creditor, amount and currency
 * into a transfer object, validates it, posts it, then offers follow-up actions on the finished
 * transfer. InitializeAsync reads navigation parameters and loads accounts and currencies, and
 * StartAsync must follow it, because InitiateProperties reads the currency list that
 * InitializeAsync builds. The transfer object is filled in one of three ways: from a template,
 * from a beneficiary, or from payment data passed in, and all three go through
 * PopulatePaymentDataAsync. Derived classes supply Kind, the step count, the detail list and menu
 * items, and use the three type parameters to pick the converted objects sent for validation and
 * posting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.Services;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.DEM.Payment.Interfaces;
using BelneTo.DEM.Payment.Models;
using BelneTo.DEM.Payment.Usecases.ChooseTemplateOrBeneficiary;
using BelneTo.DEM.Payment.Usecases.PaymentTemplatesBeneficiariesSubMenu;
using BelneTo.DEM.Payment.Usecases.Transfers;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.OfferAPI.DataContracts.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using BelneTo.Rest.ReferenceAPI.DataContracts.Models;
using Plugin.Permissions.Abstractions;
using Xamarin.Essentials;
using Xamarin.Forms;
using BelneTo.DEM.Core.Validations;
using MenuItem = BelneTo.DEM.Core.Models.MenuItem;
using PermissionStatus = Plugin.Permissions.Abstractions.PermissionStatus;
using Draft = BelneTo.Rest.PaymentAPI.DataContracts.Models.Draft;
using Currency = BelneTo.Rest.PaymentAPI.DataContracts.Models.Currency;

namespace BelneTo.DEM.Payment.ViewModels
{
    /// <summary>
    /// Three object shapes stay in step: TTransferObject is the editable state bound to the pages,
    /// TValidateObject is converted from it for server validation, and TClientObject is converted
    /// from it for posting and is also the shape expected in a template instruction.
    /// </summary>
    public abstract class PaymentWizardViewModel<TTransferObject, TClientObject, TValidateObject> :
                PageWizardViewModel, ISelectionAccountChangeSubscriber
                where TTransferObject : PaymentTransferObject
                where TClientObject : class
                where TValidateObject : class
    {
        #region Properties:Public

        /// <summary>
        /// Single working copy of the payment. PopulatePaymentDataAsync and NewPaymentAsync replace
        /// the whole instance, so bindings must follow the PaymentData property and not hold on to
        /// the old object.
        /// </summary>
        protected TTransferObject paymentData;
        public TTransferObject PaymentData
        {
            get { return this.paymentData; }
            set { this.SetProperty(ref this.paymentData, value); }
        }

        protected bool successfulPayment;
        public bool SuccessfulPayment
        {
            get { return this.successfulPayment; }
            set { this.SetProperty(ref this.successfulPayment, value); }
        }

        protected bool payFromTemplate = false;
        public bool PayFromTemplate
        {
            get { return this.payFromTemplate; }
            set { this.SetProperty(ref this.payFromTemplate, value); }
        }

        protected bool payFromBeneficiary = false;
        public bool PayFromBeneficiary
        {
            get { return this.payFromBeneficiary; }
            set { this.SetProperty(ref this.payFromBeneficiary, value); }
        }

        protected bool isTemplate = false;
        public bool IsTemplate
        {
            get { return this.isTemplate; }
            set { this.SetProperty(ref this.isTemplate, value); }
        }

        protected string navigationButtonsType;
        public string NavigationButtonsType
        {
            get { return this.navigationButtonsType; }
            set { this.SetProperty(ref this.navigationButtonsType, value); }
        }

        protected string initiateStepSubtitileText;
        public string InitiateStepSubtitileText
        {
            get { return this.initiateStepSubtitileText; }
            set { this.SetProperty(ref this.initiateStepSubtitileText, value); }
        }

        protected string confirmationStepSubtitileText;
        public string ConfirmationStepSubtitileText
        {
            get { return this.confirmationStepSubtitileText; }
            set { this.SetProperty(ref this.confirmationStepSubtitileText, value); }
        }

        protected Draft template;
        public Draft Template
        {
            get { return template; }
            set { this.SetProperty(ref this.template, value); }
        }

        protected ObservableCollection<ObservableGroupCollection<string, GroupedTransferDetail>> transferDetailsItems;
        public ObservableCollection<ObservableGroupCollection<string, GroupedTransferDetail>> TransferDetailsItems
        {
            get { return this.transferDetailsItems; }
            set { this.SetProperty(ref this.transferDetailsItems, value); }
        }

        /// <summary>
        /// Kept as a string because it is only spliced into subtitle text by SetTitlesAndSubtitles,
        /// so it must be set before that method runs.
        /// </summary>
        protected string totalNumberOfSteps;
        public string TotalNumberOfSteps
        {
            get { return this.totalNumberOfSteps; }
            set { this.SetProperty(ref this.totalNumberOfSteps, value); }
        }

        protected string postTransactionSubtitleText;
        public string PostTransactionSubtitleText
        {
            get { return this.postTransactionSubtitleText; }
            set { this.SetProperty(ref this.postTransactionSubtitleText, value); }
        }

        protected RangedObservableCollection<MenuItem> postTransactionMenuItems;
        public RangedObservableCollection<MenuItem> PostTransactionMenuItems
        {
            get { return this.postTransactionMenuItems; }
            set { this.SetProperty(ref this.postTransactionMenuItems, value); }
        }

        protected bool isVisibleShowMoreOptionsButton;
        public bool IsVisibleShowMoreOptionsButton
        {
            get { return this.isVisibleShowMoreOptionsButton; }
            set { this.SetProperty(ref this.isVisibleShowMoreOptionsButton, value); }
        }

        protected string paymentHighlightMessageSuccess;
        public string PaymentHighlightMessageSuccess
        {
            get { return this.paymentHighlightMessageSuccess; }
            set { this.SetProperty(ref this.paymentHighlightMessageSuccess, value); }
        }

        protected string paymentHighlightMessageFailed;
        public string PaymentHighlightMessageFailed
        {
            get { return this.paymentHighlightMessageFailed; }
            set { this.SetProperty(ref this.paymentHighlightMessageFailed, value); }
        }

        protected string successfulPaymentMessage;
        public string SuccessfulPaymentMessage
        {
            get { return this.successfulPaymentMessage; }
            set { this.SetProperty(ref this.successfulPaymentMessage, value); }
        }
    
        protected string failedPaymentMessage;
        public string FailedPaymentMessage
        {
            get { return this.failedPaymentMessage; }
            set { this.SetProperty(ref this.failedPaymentMessage, value); }
        }

        protected string templatePageTitleText;
        public string TemplatePageTitleText
        {
            get { return this.templatePageTitleText; }
            set { this.SetProperty(ref this.templatePageTitleText, value); }
        }

        protected string templatePageSubtitleText;
        public string TemplatePageSubtitleText
        {
            get { return this.templatePageSubtitleText; }
            set { this.SetProperty(ref this.templatePageSubtitleText, value); }
        }

        protected bool isVisibleConfirmationActionInFooter;
        public bool IsVisibleConfirmationActionInFooter
        {
            get { return this.isVisibleConfirmationActionInFooter; }
            set { this.SetProperty(ref this.isVisibleConfirmationActionInFooter, value); }
        }
        #endregion

        #region Constructor and Initialization

        /// <summary>
        /// Describes how the wizard was opened (template, beneficiary or passed payment data). Null
        /// means a blank payment, and PopulatePaymentDataAsync then leaves PaymentData untouched.
        /// </summary>
        protected PaymentNavigationParams<TTransferObject> navigationParams;

        /// <summary>
        /// Holds the debtor account given as a top-level navigation parameter, because the
        /// reflective copy in PopulatePaymentDataAsync would otherwise overwrite it. It is cleared
        /// once it has been applied again.
        /// </summary>
        private string debtorAccountNumberFromNavigation;

        /// <summary>
        /// Stays null in this class. An override of ResolveTemplateValidationService has to assign
        /// it before SaveTemplateAsync can get past its check.
        /// </summary>
        protected IAbstractValidator templateValidationService;

        public DataValidationObject ValidationData
        {
            get => this.GetValue<DataValidationObject>();
            protected set => this.SetValue(value);
        }

        /// <summary>
        /// Current local date and time, not midnight, so comparisons against it also count earlier
        /// hours of the same day as being in the past.
        /// </summary>
        public DateTime TodayDate
        {
            get => DateTime.Now;
        }

        protected readonly IPermissionsService permissions;
        protected readonly IAccountService accountService;

        protected readonly IPaymentService<TTransferObject, TClientObject, TValidateObject> paymentService;
        protected readonly IConvertTransferObjectToApiClientModelService convertObjectService;



        /// <summary>
        /// Starting amount for InstructedAmount. InitializeAsync replaces it with the navigation
        /// amount, and InitiateProperties uses it only when at least one currency is known.
        /// </summary>
        protected decimal? Amount = 0;


        protected readonly IAbstractValidator paymentValidationService;
        /// <summary>
        /// Identifier returned by a successful post. Every post-transaction action (PDF, image,
        /// geolocation, template from transfer) uses it, and InitiateProperties resets it to empty.
        /// </summary>
        protected string TransferId { get; set; }

        /// <summary>
        /// Transfer kind that derived classes override. It filters the accounts and purpose codes,
        /// picks the navigation buttons and is passed to the template chooser and the transfer
        /// list.
        /// </summary>
        protected virtual string Kind { get; }

        protected virtual string InitiatePaymentActivitySpecificationId { get; }
        /// <summary>
        /// Rebuilt each time the debtor account changes, so permission checks bound to this element
        /// always pair the current debtor with InitiatePaymentActivitySpecificationId.
        /// </summary>
        public UIActivityPermissionsElement InitiatePaymentActivityPermissionType
        {
            get => this.GetValue<UIActivityPermissionsElement>();
            protected set => this.SetValue(value);
        }

        public Command InitiatePaymentCommand { get; protected set; }

        public Command CreatePaymentTemplateBasedOnTransferCommand { get; protected set; }
        public Command ModifyPaymentTemplateCommand { get; protected set; }

        public Command RepeatePaymentCommand { get; protected set; }
        public Command NewPaymentCommand { get; protected set; }

        public Command CurrencyChangeCommand { get; protected set; }
        public Command OpenSelectAccountCommand { get; protected set; }
        public Command PostTransactionMenuTappedCommand { get; protected set; }
        public Command ShowMorePostTransactionOptionsCommand { get; protected set; }
        public Command SaveTemplateCommand { get; protected set; }
        public Command SavePaymentAsDraftCommand { get; protected set; }

        public ObservableCollection<PaymentCode> PaymentCodeList
        {
            get => GetValue<ObservableCollection<PaymentCode>>();
            set => SetValue(value);
        }

        public ObservableCollection<string> CountriesList
        {
            get => GetValue<ObservableCollection<string>>();
            set => SetValue(value);
        }

        public ObservableCollection<string> AmountCurrencyList
        {
            get => GetValue<ObservableCollection<string>>();
            set => SetValue(value);
        }

        public RangedObservableCollection<DataObject<Account>> AccountCollectionFrom
        {
            get => GetValue<RangedObservableCollection<DataObject<Account>>>();
            set => SetValue(value);
        }

        public RangedObservableCollection<DataObject<Account>> AccountCollectionTo
        {
            get => GetValue<RangedObservableCollection<DataObject<Account>>>();
            set => SetValue(value);
        }

        public List<MenuItem> PopUpMenuItemsFrom { get; protected set; }
        public List<MenuItem> PopUpMenuItemsTo { get; protected set; }

        /// <summary>
        /// Dependencies come in through the constructor, except the permissions service, which is
        /// resolved from App.
        /// </summary>
        public PaymentWizardViewModel(
                       IAccountService accountService,
                        IPaymentService<TTransferObject, TClientObject, TValidateObject> paymentService,
                        IAbstractValidator paymentValidationService,
                        IConvertTransferObjectToApiClientModelService convertObjectService)
        {
            this.accountService = accountService;
            this.convertObjectService = convertObjectService;
            this.paymentService = paymentService;
            this.paymentValidationService = paymentValidationService;

            this.permissions = this.App.ResolveService<IPermissionsService>();

            this.IsVisibleShowMoreOptionsButton = false;

            PaymentHighlightMessageSuccess = App.Translation["payment_successful_payment"];
            PaymentHighlightMessageFailed = App.Translation["payment_payment_failed"];


            AccountCollectionFrom = new RangedObservableCollection<DataObject<Account>>();
            AccountCollectionTo = new RangedObservableCollection<DataObject<Account>>();


            // Activator.CreateInstance needs a public parameterless constructor on TTransferObject
            // and throws without one. Creating the object here lets the bindings and
            // InitializeAsync reach PaymentData before any population step.
            PaymentData = Activator.CreateInstance<TTransferObject>();
            // An empty Draft keeps Template.Name and Template.DraftId readable before a template
            // is loaded.
            Template = new Draft();
        }

        protected override void InitiateCommands()
        {
            base.InitiateCommands();

            InitiatePaymentCommand = CreateDelegateCommand(InitiatePaymentAsync);
            CreatePaymentTemplateBasedOnTransferCommand = CreateDelegateCommand(CreatePaymentTemplateBasedOnTransferAsync);
            ModifyPaymentTemplateCommand = CreateDelegateCommand(ModifyPaymentTemplateAsync);
            RepeatePaymentCommand = CreateDelegateCommand(RepeatePaymentAsync);
            NewPaymentCommand = CreateDelegateCommand(NewPaymentAsync);

            ShowMorePostTransactionOptionsCommand = CreateDelegateCommand(AddMoreOptionsToPostTransactionMenuAsync);

            // The cast to Command<object> relies on CreateDelegateCommand<object> returning that
            // type, and the command passes its parameter on to CurrencyChange.
            CurrencyChangeCommand = (Command<object>)CreateDelegateCommand<object>(CurrencyChange);
            // Always opens the debtor (From) menu. This command is attached to every loaded source
            // account in OnAccountCollectionFromLoaded.
            OpenSelectAccountCommand = new Command(async () => await OpenSelectAccount(AccountDirection.From));

            // A tap argument of any other type turns into null, which
            // PostTransactionMenuTappedAsync treats as no action.
            PostTransactionMenuTappedCommand = CreateAsyncCommand(arg => PostTransactionMenuTappedAsync(arg as ItemTappedEventArgs));

            SaveTemplateCommand = CreateDelegateCommand(SaveTemplateAsync);
            SavePaymentAsDraftCommand = CreateDelegateCommand(SavePaymentAsDraftAsync);

        }

        protected virtual DataObject<Account> GetDefaultAccount(string scopeName)
        {
            // Picks the default for a scope from the already loaded source accounts, so calling it
            // before the accounts arrive gives the service an empty collection.
            return accountService.GetDefaultAccount(scopeName, AccountCollectionFrom);
        }
        #endregion
        #region [Mandatory]

        /// <summary>
        /// Order matters here: navigation params are resolved first, then top-level parameters
        /// override debtor, creditor and amount, then titles, source accounts, currency list and
        /// target accounts are set up. The method always returns true.
        /// </summary>
        public override async Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            // ---------------------------------------- navigation params
            if (navigationParameters is PaymentNavigationParams<TTransferObject> param)
            {
                // A typed parameter is used as given. Untyped PaymentNavigationParams, passed
                // directly or through BasedOn, are used only when they carry a template, and are
                // rebuilt with the template flag set to true. Otherwise navigationParams keeps its
                // earlier value.
                this.navigationParams = param;
            }
            else
            {
                if (navigationParameters is PaymentNavigationParams npBase)
                {
                    if (npBase.Template != null)
                    {
                        this.navigationParams = new PaymentNavigationParams<TTransferObject>();
                        this.navigationParams.PaymentNavigationParamsWithTemplate(npBase.Template, true);
                    }
                }
                else if (navigationParameters?.BasedOn is PaymentNavigationParams npBaseOn)
                {
                    if (npBaseOn.Template != null)
                    {
                        this.navigationParams = new PaymentNavigationParams<TTransferObject>();
                        this.navigationParams.PaymentNavigationParamsWithTemplate(npBaseOn.Template, true);
                    }
                }
            }


            // ---------------------------------------- Set values from the top
            // this navigation parameter should overwrite Debtor account number from Navigation params

            if (
                (navigationParameters?.HasParams ?? false)
                && navigationParameters.TryGetValue<string>(Global.KNOWN_NAVIGATION_PARAMETERS_ACCOUNT_NUMBER, out var acountNumber)
                && (false == this.PaymentData.DebtorAccount.AccountNumber.IsTheSameAccount(acountNumber))
               )
            {
                // The account number is also saved separately so that PopulatePaymentDataAsync can
                // restore it after it rebuilds PaymentData. The permission element is refreshed
                // because the debtor changed.
                this.PaymentData.DebtorAccount.AccountNumber = acountNumber;
                this.debtorAccountNumberFromNavigation = acountNumber;

                // check permissions on account change
                InitiatePaymentActivityPermissionType = new UIActivityPermissionsElement()
                {
                    AccountNumber = this.PaymentData.DebtorAccount.AccountNumber,
                    ActivitySpecificationId = InitiatePaymentActivitySpecificationId
                };
            }

            if (navigationParameters?.HasParams ?? false)
            {
                string accountNumberTo = navigationParameters.GetValue<string>(Global.NAVIGATION_PARAMETERS_ACCOUNT_NUMBER_TO);
                if (false == string.IsNullOrWhiteSpace(accountNumberTo))
                {
                    // Changes the account number in place when a creditor exists, which keeps its
                    // other fields. Otherwise it creates a creditor that holds only the number.
                    if (null != this.PaymentData.CreditorAccount)
                    {
                        this.PaymentData.CreditorAccount.AccountNumber = accountNumberTo;
                    }
                    else
                    {
                        this.PaymentData.CreditorAccount = new Account
                        {
                            AccountNumber = accountNumberTo
                        };
                    }
                }

                // Stored in the Amount field, not written to PaymentData, because
                // InitiateProperties later builds InstructedAmount from it during StartAsync.
                Amount = navigationParameters.GetValue<decimal>(Global.NAVIGATION_PARAMETERS_AMOUNT);
            }

            await SetTitlesAndSubtitles();
            await SetConfirmationActionButtonVisibility();
            await SetAccountCollectionFrom();
            // Needs the debtor number set above and the source accounts, so it must run after
            // SetAccountCollectionFrom. It uses only those accounts that
            // OnAccountCollectionFromLoaded has delivered by this point.
            SetCurrencyCodesList();

            await SetAccountCollectionTo();

            return true;
        }

        protected virtual async Task<bool> SetConfirmationActionButtonVisibility()
        {
            // Base behaviour always shows the footer confirmation action. Derived classes override
            // this to hide it.
            this.IsVisibleConfirmationActionInFooter = true;
            return await Task.FromResult(true);
        }

        /// <summary>
        /// Example with TotalNumberOfSteps "3": the initiate subtitle is "&lt;payment_step&gt; 1/3:
        /// &lt;payment_order&gt;", the confirmation subtitle is "2/3", and the post-transaction
        /// subtitle is "&lt;payment_step&gt; 3/3: &lt;core_status&gt;". In template mode the title
        /// becomes the add-template text and the usual page title moves into the subtitle.
        /// </summary>
        protected virtual async Task<bool> SetTitlesAndSubtitles()
        {
            if (navigationParams != null && navigationParams.IsTemplate)
            {
                PageTitle = App.Translation["payment_add_new_template"];
                InitiateStepSubtitileText = App.Translation[PageTitleKey];
            }
            else
            {
                PageTitle = App.Translation[PageTitleKey];
                InitiateStepSubtitileText = $"{App.Translation["payment_step"]} 1/" + TotalNumberOfSteps + $": {App.Translation["payment_order"]}";

            }
            ConfirmationStepSubtitileText = $"2/{this.TotalNumberOfSteps}";
            PostTransactionSubtitleText = $"{App.Translation["payment_step"]} {this.TotalNumberOfSteps}/{this.TotalNumberOfSteps}: {App.Translation["core_status"]}";

            return await Task.FromResult(true);

        }

        public override async Task<bool> StartAsync()
        {
            // Purpose codes are loaded before population, so PopulatePaymentDataAsync can fill in
            // missing code descriptions from them. The boolean results of the first two steps are
            // not checked.
            await SetPaymentCodeList();
            await InitiatePropertiesAsync();
            return await PopulatePaymentDataAsync();
        }

        protected virtual async Task InitiatePropertiesAsync()
        {
            InitiateProperties();
            // The null-conditional only protects the call. If PaymentData were null, awaiting the
            // resulting null task would throw.
            await this.PaymentData?.SetCurrentGeoLocation();
        }

        protected virtual void InitiateProperties()
        {
            TransferId = String.Empty;
            SuccessfulPayment = false;
            // Each mode flag falls back to false when there are no navigation params, so a blank
            // wizard is treated as a plain new payment.
            PayFromTemplate = navigationParams != null ? navigationParams.PayFromTemplate : false;
            IsTemplate = navigationParams != null ? navigationParams.IsTemplate : false;
            PayFromBeneficiary = navigationParams != null ? navigationParams.PayFromBeneficiary : false;
            // Runs after IsTemplate is set, because GetNavigationButtonsType checks IsTemplate
            // first.
            NavigationButtonsType = GetNavigationButtonsType();

            this.PaymentData.SetCurrentUserAsDebtor(App.Session?.User);
            this.PaymentData.ValueDate = DateTime.Now;

            // Throws if InitializeAsync has not built AmountCurrencyList yet. With an empty list
            // the instructed amount is left as it was, so no amount exists without a currency
            // code.
            if (AmountCurrencyList.Count > 0)
            {
                this.PaymentData.InstructedAmount = new Currency
                {
                    Amount = Amount,
                    Code = AmountCurrencyList.FirstOrDefault()
                };
            }
        }

        protected virtual async Task<bool> SetAccountCollectionFrom()
        {
            // Results arrive through the OnAccountCollectionFromLoaded callback, not through a
            // return value. Filtering is by Kind only.
            await accountService?.GetListAsync(null, Kind, OnAccountCollectionFromLoaded);

            return await Task.FromResult(true);
        }

        protected virtual async Task<bool> SetAccountCollectionTo()
        {
            // The base wizard has no target-account list. Derived classes fill
            // AccountCollectionTo.
            return await Task.FromResult(true);
        }

        /// <summary>
        /// Builds the currencies of the source account whose number exactly equals the debtor
        /// number: first the account currency, then any entries in its "CurrencyList" property,
        /// without duplicates and in order of first appearance. Example: account currency EUR with
        /// CurrencyList [USD, EUR] gives [EUR, USD]. No match gives an empty list.
        /// </summary>
        protected virtual void SetCurrencyCodesList()
        {
            AmountCurrencyList = new ObservableCollection<string>();
            foreach (var item in AccountCollectionFrom)
            {
                if (item.Value.AccountNumber.Equals(this.PaymentData.DebtorAccount.AccountNumber))
                {
                    if (item.Value.Currency != null && !AmountCurrencyList.Contains(item.Value.Currency))
                    {
                        AmountCurrencyList.Add(item.Value.Currency);
                    }

                    var dataObject = item.GetProperty<IEnumerable<string>>("CurrencyList");
                    if (dataObject != null && dataObject.Any())
                    {  //fetch currency list from dataOjb property            
                        foreach (var value in dataObject)
                        {
                            if (value != null && !AmountCurrencyList.Contains(value))
                            {
                                AmountCurrencyList.Add(value);
                            }
                        }
                    }
                }
            }
        }

        protected virtual async Task<bool> SetCountriesList()
        {
            List<Country> items =  await paymentService.GetCountriesByCounrtyCodeAsync();
            // Leaves out the country whose translated name equals the user's country, so the list
            // offers only foreign countries.
            CountriesList = new ObservableCollection<string>(items.Where(c => c.TranslationName != App.Session.User.Country).Select(x => x.TranslationName));
            return true;
        }

        protected virtual async Task<bool> SetPaymentCodeList()
        {
            // Balance transfers carry no purpose code, so no request is made and the empty list
            // counts as success.
            if (Kind == "balance-transfer")
            {
                PaymentCodeList = new ObservableCollection<PaymentCode>();
                return true;
            }
            var items = await paymentService.GetPurposeCodeByKindAsync(Kind);
            // A null service result becomes an empty list. The return value is true only when at
            // least one code was loaded, apart from the balance-transfer case above.
            PaymentCodeList = items != null ? new ObservableCollection<PaymentCode>(items.Select(x => new PaymentCode(x.Code, x.CodeDescription))) : new ObservableCollection<PaymentCode>();
            return PaymentCodeList != null ? PaymentCodeList.Any() : false;
        }

        protected virtual List<GroupedTransferDetail> GenerateTransferDetailList()
        {
            // Derived classes must override this before GenerateDetails is used, because that
            // method groups the returned list directly.
            return null;
        }

        /// <summary>
        /// Priority order: template mode, then the kind of a passed template, then this wizard's
        /// Kind, then the kind on PaymentData. Example: with no template and Kind
        /// "balance-transfer" the result is "balance-transfer". When all of these are blank the
        /// result is an empty string.
        /// </summary>
        protected virtual string GetNavigationButtonsType()
        {         
            if (IsTemplate)
            {
                return "template";
            }
            else if (this.navigationParams != null && this.navigationParams.Template != null)
            {
                return this.navigationParams.Template.TransferKind;
            }
            else if (!String.IsNullOrWhiteSpace(Kind))
            {
                return Kind;
            }
            else if (PaymentData != null && !String.IsNullOrWhiteSpace(this.PaymentData.Kind))
            {
                return this.PaymentData.Kind;
            }
            return String.Empty;
        }

        #endregion
        /// <summary>
        /// 
        /// </summary>
        /// <description>
        /// Populate one payment object from Template, Beneficiary, PaymentOrder, FromVoiceRecognition, FromScanQR  
        /// 
        /// Return True if payment finish corectly
        /// </description>
        protected virtual async Task<bool> PopulatePaymentDataAsync()
        {
            if (navigationParams == null)
            {
                // No navigation params means a blank payment, so PaymentData keeps what
                // InitiateProperties set.
                return await Task.FromResult(true);
            }

            if (navigationParams.IsTemplate)
            {
                if (navigationParams.Template == null)
                {
                    // In template-editing mode with no template there is nothing to copy, so the
                    // current data stays.
                    return await Task.FromResult(true);
                }

                this.Template = navigationParams.Template;
                await PopulateFromTemplate();
            }
            else
            {
                if (navigationParams.PayFromTemplate)
                {
                    // The current template name is kept across the swap and put back on the new
                    // template. Example: current name "Rent" with an incoming template named "X"
                    // leaves Template.Name as "Rent". The incoming Draft object itself is changed.
                    string templateName = string.Empty;
                    if (!string.IsNullOrWhiteSpace(Template?.Name))
                        templateName = Template.Name;
                    this.Template = navigationParams.Template;
                    await PopulateFromTemplate();
                    if (!string.IsNullOrWhiteSpace(templateName) && Template != null)
                    {
                        Template.Name = templateName;
                    }
                    templateName = null;
                }
                else if (navigationParams.PayFromBeneficiary)
                {
                    await PopulateFromBeneficiary();
                }
            }

            // Each branch above leaves its result in navigationParams.PaymentData, so this single
            // copy step serves templates, beneficiaries and directly passed data alike.
            TTransferObject obj = navigationParams.PaymentData;


            // Reflection uses the runtime type of the source, so properties added by derived
            // transfer types are copied too. A null source gives a null list and the method
            // reports failure.
            List<PropertyInfo> PropertyInfoList = obj?.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).ToList();

            if (PropertyInfoList is null || PropertyInfoList.Count == 0)
            {
                return false;
            }

            // PaymentData is rebuilt from a fresh instance, so any value set earlier in
            // InitiateProperties (debtor, value date, instructed amount) is overwritten by the
            // copy below. Properties left null in the source stay null. The debtor account number
            // passed as a top-level navigation parameter is put back after the copy.
            this.PaymentData = Activator.CreateInstance<TTransferObject>();
           
            // InstructionId is never copied, so a populated payment starts without an instruction
            // identifier.
            foreach (PropertyInfo pi in PropertyInfoList.Where(x => x.Name != "InstructionId"))
            {
                if (pi.PropertyType.FullName == typeof(PaymentCode).FullName)
                {
                    var pc = (PaymentCode)pi.GetValue(obj);
                    if (pc != null && !String.IsNullOrWhiteSpace(pc.Code) && String.IsNullOrWhiteSpace(pc.Description) && this.PaymentCodeList?.Count > 0)
                    {
                        // show description on edit template
                        pc.Description = this.PaymentCodeList.FirstOrDefault(x => x.Code == pc.Code)?.Description;
                    }
                    pi.SetValue(this.PaymentData, pc);
                }
                else if (pi.Name == "ValueDate" && pi.PropertyType.FullName == typeof(DateTime).FullName)
                {
                    DateTime dtVC = (DateTime)pi.GetValue(obj);
                    // A past value date is moved to now. Example: a template dated yesterday, or
                    // dated earlier today, gets TodayDate, while a date in the future is kept.
                    if (DateTime.Compare(dtVC, this.TodayDate) < 0)
                    {
                        pi.SetValue(this.PaymentData, this.TodayDate);
                    }
                    else
                    {
                        pi.SetValue(this.PaymentData, dtVC);
                    }
                }
                else
                {
                    pi.SetValue(this.PaymentData, pi.GetValue(obj));
                }
            }

            // The debtor account number passed as a top-level navigation parameter takes priority.
            if (!string.IsNullOrWhiteSpace(this.debtorAccountNumberFromNavigation))
            {
                if (this.PaymentData.DebtorAccount == null)
                {
                    this.PaymentData.DebtorAccount = new Account();
                }
                this.PaymentData.DebtorAccount.AccountNumber = this.debtorAccountNumberFromNavigation;
                this.debtorAccountNumberFromNavigation = null;
            }

            return true;
        }

        protected virtual async Task PopulateFromTemplate()
        {
            // The null check comes first because the message below reads the template's
            // Instruction.
            if (navigationParams.Template == null) return;

            if (navigationParams.Template.Instruction == null)
            {
                await App.Device.DisplayMessageAsync
                (
                    App.Translation["payment_template_does_not_have_instruction"],
                    App.Translation["core_error"],
                    App.Translation["core_dismiss"]
                );
                return;
            }

            if (navigationParams.Template.Instruction != null)
            {
                try
                {
                    // ChangeType hands back the instruction when it already is a TClientObject.
                    // Otherwise it throws, and control moves to the serialization fallback below.
                    TClientObject co = (TClientObject)Convert.ChangeType(navigationParams.Template.Instruction, typeof(TClientObject));
                    navigationParams.PaymentData = await convertObjectService.ConvertObjectToObjectAsync<TClientObject, TTransferObject>(co, default(TTransferObject), true);
                }
                catch (Exception ex)
                {
                    // The fallback reshapes the instruction straight into a transfer object by a
                    // serialization round trip. The exception is logged only when this also fails,
                    // and then navigationParams.PaymentData keeps its earlier value.
                    TTransferObject data = TryToConvert<TTransferObject>(navigationParams.Template.Instruction);
                    if (null == data)
                    {
                        App.Logger.Log(ADebugLevel.Logic, "PopulateFromTemplate", ex);
                    }
                    else
                    {
                        navigationParams.PaymentData = data;
                    }
                }
            }
        }

        /// <summary>
        /// Any failure during the round trip is swallowed and gives default(TType), which is null
        /// for reference types, so callers test for null instead of catching.
        /// </summary>
        protected virtual TType TryToConvert<TType>(Object from)
        {
            try
            {
                return from.SerializeObject().DeserializeObject<TType>();
            }
            catch
            {
                return default(TType);
            }
        }

        protected virtual async Task PopulateFromBeneficiary()
        {
            Guard.ArgumentNotNull(navigationParams.BeneficiaryInstance, "NavigationParams - Beneficiary");
            // The beneficiary is converted with the current PaymentData passed in, and the result
            // is stored as navigationParams.PaymentData for PopulatePaymentDataAsync to copy.
            navigationParams.PaymentData = await convertObjectService.ConvertFromBeneficiaryToPaymentTransferObjectAsync<TTransferObject>(navigationParams.BeneficiaryInstance, this.PaymentData);
        }

        #region HANDLE ACCOUNTS 
        [Obsolete]
        public string SelectedAccountFrom
        {
            get => this.GetValue<string>();
            set
            {
                this.SetValue(value);
            }
        }

        /// <summary>
        /// Each entry shows the account name and number on two lines, and its action selects that
        /// same account in the given direction. Empty or null entries are skipped, so the menu can
        /// be shorter than the collection.
        /// </summary>
        protected virtual List<MenuItem> CreatePopupMenuItems(RangedObservableCollection<DataObject<Account>> accountCollection, AccountDirection accountDirection)
        {
            List<MenuItem> lMi = new List<MenuItem>();
            foreach (var item in accountCollection)
            {
                if (item == null || !item.HasValue())
                    continue;

                lMi.Add(new MenuItem() { Title = item.GetPropertyValue<string>("AccountName") + "\n" + item.Value.AccountNumber, Action = async () => await SelectAccount(item, accountDirection) });
            }

            return lMi;
        }

        /// <summary>
        /// Menus are built the first time they are opened and then reused, so later replacements of
        /// the account collections do not show until the cached list is reset to null. Unknown
        /// directions behave like From.
        /// </summary>
        protected virtual async Task OpenSelectAccount(AccountDirection accountDirection)
        {
            switch (accountDirection)
            {
                default:
                case AccountDirection.From:
                    if (PopUpMenuItemsFrom == null && AccountCollectionFrom != null)
                    {
                        PopUpMenuItemsFrom = CreatePopupMenuItems(AccountCollectionFrom, accountDirection);
                    }
                    App.Device.DisplayMenu(PopUpMenuItemsFrom);
                    break;

                case AccountDirection.To:
                    if (PopUpMenuItemsTo == null && AccountCollectionTo != null)
                    {
                        PopUpMenuItemsTo = CreatePopupMenuItems(AccountCollectionTo, accountDirection);
                    }
                    App.Device.DisplayMenu(PopUpMenuItemsTo);
                    break;
            }
            await Task.FromResult(true);
        }

        protected virtual async Task<bool> RaiseSelectionAccountChangeSubscriber(DataObject<Account> account, AccountDirection accountDirection)
        {
            try
            {
                // The change is sent to this view model's own subscriber method with index 0. Any
                // exception is logged and reported as false.
                return await OnSelectionAccountChangeSubscriberAsync
                                                    (
                                                      this,
                                                      new SelectionAccountChangeEventArgs(account, 0, accountDirection)
                                                    );
            }
            catch (Exception ex)
            {
                App.Logger?.LogAlways(ex); return false;
            }
        }

        /// <summary>
        /// Both is handled as a debtor change. The subscriber runs only when the selection actually
        /// changed, and picking the account already selected still returns true.
        /// </summary>
        protected virtual async Task<bool> SelectAccount(DataObject<Account> account, AccountDirection accountDirection)
        {
            var output = false;
            if (account == null || !account.HasValue())
            {
                return false;
            }
            switch (accountDirection)
            {
                case AccountDirection.Both:
                case AccountDirection.From:
                    output = SelectAccountFrom(account);
                    break;
                case AccountDirection.To:
                    output = SelectAccountTo(account);
                    break;
            }
            if (output)
            {
                return await RaiseSelectionAccountChangeSubscriber(account, accountDirection);
            }
            return true;
        }

        protected virtual bool SelectAccountFrom(DataObject<Account> account)
        {
            // IsTheSameAccount decides what counts as a change. The new debtor holds only the
            // account number, so any other details of the previous debtor are dropped.
            if (!this.PaymentData.DebtorAccount.AccountNumber.IsTheSameAccount(account.Value.AccountNumber))
            {
                this.PaymentData.DebtorAccount = new Account
                {
                    AccountNumber = account.Value.AccountNumber
                };

                // check permissions on account change
                InitiatePaymentActivityPermissionType = new UIActivityPermissionsElement()
                {
                    AccountNumber = this.PaymentData.DebtorAccount.AccountNumber,
                    ActivitySpecificationId = InitiatePaymentActivitySpecificationId
                };

                return true;
            }

            return false;
        }

        protected virtual bool SelectAccountTo(DataObject<Account> account)
        {
            // Reads CreditorAccount without a null check, so a creditor must exist before a target
            // account is picked.
            if (!this.PaymentData.CreditorAccount.AccountNumber.IsTheSameAccount(account.Value.AccountNumber))
            {
                this.PaymentData.CreditorAccount = new Account
                {
                    AccountNumber = account.Value.AccountNumber
                };
                return true;
            }

            return false;
        }

        protected virtual async Task CurrencyChange(Object arg)
        {
            // Currency switching is optional: account services that do not implement
            // IMultiCurrencyAccountService make this command do nothing.
            var service = accountService as IMultiCurrencyAccountService;
            if (null != service)
            {
                await service.CurrencyChangeAsync(arg as DataObject<Account>);
            }
        }

        #endregion

        #region [Button events]

        public virtual async Task InitiatePaymentAsync()
        {
            // The implementation runs behind the loading indicator, and the wizard moves to the
            // next step only when it reports success.
            if (!await this.App.Device.SetLoadingAsync(() => InitiatePaymentAsyncImplementation()))
            {
                return;
            }

            await this.NavigationService.NavigateForwardAsync(this);
        }

        protected virtual async Task<bool> InitiatePaymentAsyncImplementation()
        {
            // Cleared before either conversion so that both the validated object and the posted
            // object carry no instruction identifier.
            this.PaymentData.InstructionId = null;

            var validateObject = await ConvertObjectForValidation();

            // When conversion returned null, ValidatePaymentAsync converts again because of its
            // null-coalescing fallback.
            var rtValidation = await ValidatePaymentAsync(validateObject);

            if (!rtValidation)
            {
                return false;
            }

            var resultPayment = await paymentService.InitiatePaymentAsync(await ConvertObjectForPost());
            var dlgResult = resultPayment as AuthorizeDialogCommandResult;
            // A cancelled authorization dialog stops the flow quietly, with no failure state,
            // leaving SuccessfulPayment as it was.
            if (dlgResult != null && dlgResult.IsCancelled)
            {
                return false;
            }


            // The server Id is the only success signal: it is kept as TransferId for the follow-up
            // actions and triggers the post-transaction menu. A missing Id marks the payment as
            // failed.
            if (!String.IsNullOrWhiteSpace(resultPayment?.Id))
            {
                TransferId = resultPayment.Id;
                SuccessfulPayment = true;
                GeneratePostTransactionMenu();
                return true;
            }
            else
            {
                SuccessfulPayment = false;
                return false;
            }
        }

        protected virtual async Task<bool> ValidatePaymentAsync(TValidateObject clientObject = null)
        {
            try
            {
                TValidateObject validatedObject = clientObject ?? await ConvertObjectForValidation();
                ResponseData<CommandResult> resultValidation = await paymentService.ValidatePaymentAsync(validatedObject);

                // Structured API errors are shown one by one. Any other recorded error gives a
                // generic validation message, and a thrown exception is only logged. Each of the
                // three cases returns false.
                if (resultValidation.HasApiResultError())
                {
                    await Device.DisplayApiErrorsAsync(resultValidation.ApiResultError);
                    return false;
                }
                else if (resultValidation.LastError != null)
                {
                    await Device.DisplayMessageAsync(App.Translation["core_gerenarl_error"], App.Translation["core_validation"]);
                    return false;
                }
                return true;

            }
            catch (Exception ex)
            {
                App.Logger.Log(ADebugLevel.Logic, "ValidatePaymentAsync", ex);
                return false;
            }
        }

        protected virtual async Task<TValidateObject> ConvertObjectForValidation()
        {
            // Failure to convert is shown to the user, but null is still returned, so callers have
            // to handle a null object.
            TValidateObject clientObject = await convertObjectService.ConvertObjectToObjectAsync<TTransferObject, TValidateObject>(this.PaymentData);
            if (null == clientObject)
            {
                await this.App.Device.DisplayMessageAsync(this.App.Translation["payment_cannot_convert_payment_data_to_API_client_object"]
                                                                                     , "Error"
                                                                                     , "Dismiss");
            }
            return clientObject;
        }

        protected virtual async Task<TClientObject> ConvertObjectForPost()
        {
            TClientObject clientObject = await convertObjectService.ConvertObjectToObjectAsync<TTransferObject, TClientObject>(this.PaymentData);

            if (null == clientObject)
            {
                await this.App.Device.DisplayMessageAsync(this.App.Translation["payment_cannot_convert_payment_data_to_API_client_object"]
                                                                                     , "Error"
                                                                                     , "Dismiss");
            }
            return clientObject;
        }

        protected virtual async Task<bool> CalculateFee()
        {
            TransactionFeeCalculation rFee = await paymentService.CalculateTransactionFeeAsync(this.PaymentData);

            // Without a fee amount, PaymentData.Fee is left unchanged and false is returned.
            // Otherwise amount and code are copied into a new Currency.
            if (rFee?.FeeAmount == null)
            {
                return false;
            }

            this.PaymentData.Fee = new Currency()
            {
                Amount = rFee.FeeAmount.Amount,
                Code = rFee.FeeAmount.Code
            };

            return true;
        }

        protected virtual string GetFirstPageName()
        {
            // Finds the registration by the full runtime type name, so derived wizards resolve
            // their own pages. The first registered page type counts as the wizard's first page.
            var viewModelInfo = this.App.TypeProvider.GetRegisteredViewModels().FirstOrDefault(x => x.Type.FullName == this.GetType().FullName);

            if (null == viewModelInfo)
            {
                return String.Empty;
            }

            return viewModelInfo.PageTypes.Count() > 0 ? viewModelInfo.PageTypes[0].Name : String.Empty;
        }

        #endregion [Button events]

        #region Template

        public virtual async Task ModifyPaymentTemplateAsync()
        {
            // Saves under the loaded template's DraftId and name, then goes back to the parent
            // page whatever the result of the save.
            await this.paymentService.ModifyPaymentTemplateAsync(this.PaymentData, this.Template.DraftId, this.Template.Name);
            await this.NavigationService.NavigateToParentAsync();
        }

        public virtual async Task<bool> OnSelectionAccountChangeSubscriberAsync(object sender, SelectionAccountChangeEventArgs args)
        {
            if (
                args.Direction == AccountDirection.From
                || args.Direction == AccountDirection.Both
                )
            {
                // The debtor is replaced with the account number and currency from the event, and
                // the permission element is rebuilt for the new debtor.
                var currency = args.NewValue.Value?.Currency;
                this.PaymentData.DebtorAccount = new Account
                {
                    AccountNumber = args.AccountNumber,
                    Currency = currency
                };

                // check permissions on account change
                InitiatePaymentActivityPermissionType = new UIActivityPermissionsElement()
                {
                    AccountNumber = this.PaymentData.DebtorAccount.AccountNumber,
                    ActivitySpecificationId = InitiatePaymentActivitySpecificationId
                };

                // Only a different, non-blank currency changes the amount. The numeric amount is
                // kept and only its code changes, with no conversion. Example: 100 EUR with a USD
                // account becomes 100 USD, and a list [EUR] is replaced by [USD] so the picker
                // contains the new code.
                if (!String.IsNullOrWhiteSpace(currency)
                    && (currency != this.PaymentData.InstructedAmount?.Code)
                   )
                {
                    var lastAmount = this.PaymentData.InstructedAmount?.Amount;

                    if (
                        null == AmountCurrencyList
                        || false == AmountCurrencyList.Contains(currency)
                        )
                    {
                        AmountCurrencyList = new ObservableCollection<string>() { currency };
                    }

                    this.PaymentData.InstructedAmount = new Currency
                    {
                        Amount = lastAmount,
                        Code = currency
                    };
                }

                return await Task.FromResult(true);
            }
            else if (
                     args.Direction == AccountDirection.To
                    )
            {
                this.PaymentData.CreditorAccount = new Account
                {
                    AccountNumber = args.AccountNumber,
                    Currency = args.NewValue.Value?.Currency
                };

                return await Task.FromResult(true);
            }
            // A direction that is neither From, To nor Both makes no change and reports false.
            return await Task.FromResult(false);
        }

        protected virtual void GenerateDetails()
        {
            List<GroupedTransferDetail> details = GenerateTransferDetailList();

            // GroupBy keeps groups in the order they first appear. Example: details in groups A,
            // B, A give group A with two items followed by group B with one.
            List<ObservableGroupCollection<string, GroupedTransferDetail>> g = details
               .GroupBy(x => x.DetailGroup)
               .Select(x => new ObservableGroupCollection<string, GroupedTransferDetail>(x))
               .ToList();

            TransferDetailsItems = new ObservableCollection<ObservableGroupCollection<string, GroupedTransferDetail>>(g);
        }

        protected virtual async Task<bool> OpenTemplatesBeneficiariesAsync(object parametar)
        {
            try
            {
                var navigatioParam = new ChooseTemplateOrBeneficiaryNavigationParams(Kind);
                DataObject<TemplateBeneficiaryCollectionData> result =
                               await this.NavigationService.NavigateToAsync<ChooseTemplateOrBeneficiaryViewModel
                                                       , DataObject<TemplateBeneficiaryCollectionData>>(navigatioParam);

                // Closing the chooser without a choice, or getting back neither a draft nor a
                // beneficiary, counts as no selection.
                if (result == null
                    || result.Value == null
                    || (result.Value.DraftInstance == null && result.Value.BeneficiaryInstance == null))
                {
                    await this.App.Device.DisplayMessageAsync(this.App.Translation["payment_error_template_was_not_selected"]);
                    return false;
                }

                // A template of another transfer kind is refused, so this wizard only loads
                // templates of its own Kind.
                if (result.Value.DraftInstance != null && result.Value.DraftInstance.TransferKind != Kind)
                {
                    await this.App.Device.DisplayMessageAsync(this.App.Translation["payment_error_template_type_payment_type"]);
                    return false;
                }

                // When both a draft and a beneficiary come back, the draft is used. Either way
                // navigationParams is rebuilt and the data is filled again through the shared
                // population step.
                if (result.Value.DraftInstance != null)
                {
                    navigationParams = new PaymentNavigationParams<TTransferObject>();
                    this.navigationParams.PaymentNavigationParamsWithTemplate(result.Value.DraftInstance, true);
                    await PopulatePaymentDataAsync();
                }
                else if (result.Value.BeneficiaryInstance != null)
                {
                    navigationParams = new PaymentNavigationParams<TTransferObject>();
                    this.navigationParams.PaymentNavigationParamsWithBeneficiary(result.Value.BeneficiaryInstance);
                    await PopulatePaymentDataAsync();
                }
                return true;
            }
            catch (TaskCanceledException)
            {
                //nothing to do here - user just clicked outside of dialog form and content is not submiteted.
                return false;
            }
        }

        #endregion Template

        #region Save as draft
        /// <summary>
        /// Two stages: the local validator, when one was given, fills ValidationData for the form
        /// and stops on errors, and only then is the server asked through ValidatePaymentAsync.
        /// </summary>
        protected virtual async Task<bool> ValidatePaymentNextStep()
        {
             
            // ------------------------------- validation 
            if (null != this.paymentValidationService)
            {
                ValidationData = paymentValidationService.Validate(this.PaymentData);
                if (!ValidationData.IsValid)
                {
                    await App.Device.DisplayMessageAsync("Please check errors!");   
                    return false;
                }
            }
               
            // ------------ Validate by service 
            return await ValidatePaymentAsync();
        }

        protected virtual async Task<bool> ResolveTemplateValidationService()
        {
            // Derived classes override this to set templateValidationService and return true. The
            // base version makes SaveTemplateAsync stop with an error.
            return await Task.FromResult(false);
        }

        /// <summary>
        /// Builds a template draft from the current payment under Template.Name, checks it with the
        /// template validator, then posts it and goes back to the parent page. The result only
        /// tells whether the checks passed: a posting exception goes to HandleExceptionAsync and
        /// true is still returned.
        /// </summary>
        protected virtual async Task<bool> SaveTemplateAsync()
        {
            // save as draft ( template)
            Draft newTemplate = await paymentService.CreateDraftObjecFromTransfertAsync(this.PaymentData, this.Template.Name, true, string.Empty, false);
            if (null == newTemplate)
            {
                await App.Device.DisplayMessageAsync(App.Translation["payment_cannot_get_template_for_validation"], App.Translation["core_error"], App.Translation["core_dismiss"]);
                return await Task.FromResult(false);
            }

            // Resolve validation service
            var bResolved = await ResolveTemplateValidationService();
            if (false == bResolved || null == templateValidationService)
            {
                await App.Device.DisplayMessageAsync(App.Translation["payment_cannot_resolve_template_validation_service"], App.Translation["core_error"], App.Translation["core_dismiss"]);
                return await Task.FromResult(false);
            }

            // Validation by service 
            ValidationData = templateValidationService.Validate(newTemplate);
            if (!ValidationData.IsValid)
            {
                await App.Device.DisplayMessageAsync("error(s)!");
                return await Task.FromResult(false);
            }

            // Save template 
            try
            {
                await paymentService.PostDraftAsync(newTemplate);
                await App.Device.DisplayMessageAsync(App.Translation["payment_template_successfully_saved"], App.Translation["core_info"], App.Translation["core_ok"]);
                await this.ParentPageAsync();
            }
            catch (Exception ex)
            {
                await App.Device.HandleExceptionAsync(ex);
            }
            return await Task.FromResult(true);
        }

        protected virtual async Task<bool> SavePaymentAsDraftAsync()
        {
            // The payment must pass local and server validation before the draft name prompt
            // appears.
            if (await ValidatePaymentNextStep() == false)
                return await Task.FromResult(false);

            // save as draft ( normal draft)
            try
            {              
                var newDraftName = await PromptDialogForTemplateName("payment_create_new_draft", "payment_draft_name", "payment_draft_name");

                // A cancelled or blank name saves nothing and still returns true.
                if (false == String.IsNullOrWhiteSpace(newDraftName))
                {
                    // The flags differ from SaveTemplateAsync: here the draft is created as a
                    // normal draft, not a template, with the last flag set.
                    Draft newDraft = await paymentService.CreateDraftObjecFromTransfertAsync(this.PaymentData, newDraftName, false, string.Empty, true);

                    if (null == newDraft)
                    {
                        await App.Device.DisplayMessageAsync(App.Translation["payment_cannot_get_template_for_validation"], App.Translation["core_error"], App.Translation["core_dismiss"]);
                        return await Task.FromResult(false);
                    }

                    await paymentService.PostDraftAsync(newDraft);
                    await App.Device.DisplayMessageAsync(App.Translation["payment_draft_successfully_saved"], App.Translation["core_info"], App.Translation["core_ok"]);
                    await this.ParentPageAsync();
                }
            }
            catch (Exception ex)
            {
                await App.Device.HandleExceptionAsync(ex);
            }

            return await Task.FromResult(true);
        }
        #endregion Save as draft 

        #region [Post transaction] 

        /// <summary>
        /// When an override returns null, the existing menu is kept. Otherwise the whole collection
        /// is replaced.
        /// </summary>
        protected virtual void GeneratePostTransactionMenu()
        {
            List<MenuItem> localMenuList = GeneratePostTransactionMenuItems();
            if (localMenuList != null)
            {

                PostTransactionMenuItems = localMenuList.ToRangedObservableCollection();
            }
        }

        protected virtual List<MenuItem> GeneratePostTransactionMenuItems()
        {
            // The base menu is empty and has no extra options, so the show-more button is hidden.
            IsVisibleShowMoreOptionsButton = false;
            return new List<MenuItem>();
        }

        [Obsolete]
        protected async Task ShowNotImplementedMessage(string selectedAction)
        {
            await this.App.Device.DisplayMessageAsync(selectedAction + " - NOT IMPLEMENTED");
        }

        protected virtual async Task<bool> PostTransactionMenuTappedAsync(ItemTappedEventArgs arg)
        {
            // The tapped item must be a MenuItem whose Parametar parses as a PaymentActions name.
            // Anything else returns false.
            if (arg is ItemTappedEventArgs e
                && e.Item is MenuItem mi
                && Enum.TryParse<PaymentActions>(mi.Parametar, out var selectedAction))
            {
                switch (selectedAction)
                {
                    case PaymentActions.RepeatPayment:
                        await RepeatePaymentAsync();
                        break;
                    case PaymentActions.SaveAsTemplate:
                        await CreatePaymentTemplateBasedOnTransferAsync();
                        break;
                    case PaymentActions.NewPayment:
                        await NewPaymentAsync();
                        break;
                    case PaymentActions.CreateStandingOrder:
                        await ShowNotImplementedMessage(PaymentActions.CreateStandingOrder.ToString());
                        break;
                    case PaymentActions.SetGeolocation:
                        // This method and the two other void handlers below are not awaited, so
                        // the switch returns true before they finish.
                        SetGeolocationCliked();
                        break;
                    case PaymentActions.SetTransferImage:
                        await SetTransferImage();
                        break;
                    case PaymentActions.TellFriend:
                        TellFriend();
                        break;
                    case PaymentActions.DownloadTransferReceipt:
                        GetPDFCliked();
                        break;
                    case PaymentActions.SeeTransferList:
                        // Only this action passes its own result on. Every other recognised action
                        // returns true.
                        return await GotoPaymentOrderListAsync();

                    case PaymentActions.SetPfmCategory:
                        await ShowNotImplementedMessage(PaymentActions.SetPfmCategory.ToString());
                        break;

                }

                return await Task.FromResult(true);
            }
            return await Task.FromResult(false);
        }

        protected virtual async void TellFriend()
        {
            if (await permissions.CheckPermissionsAsync(Permission.Storage) != PermissionStatus.Granted
                                                    & await permissions.CheckPermissionsAsync(Permission.Contacts) != PermissionStatus.Granted)
            {
                if (await permissions.RequestPermissionAsync(Permission.Storage) != PermissionStatus.Granted
                                                    & await permissions.RequestPermissionAsync(Permission.Contacts) != PermissionStatus.Granted)
                {
                    return;
                }
            }

            // These flags are enabled before Share is called, because file sharing and email
            // attachments need them in this Xamarin.Essentials setup.
            ExperimentalFeatures.Enable("ShareFileRequest_Experimental");
            ExperimentalFeatures.Enable("EmailAttachments_Experimental");

            // The receipt PDF path is fetched for the current TransferId and payment kind behind
            // the loading indicator, then shared as a file.
            var filePath = await this.App.Device.SetLoadingAsync(() => this.paymentService.GetTransactionPdfFilePathAsync(this.TransferId, this.paymentData.Kind));

            await Share.RequestAsync(new ShareFileRequest
            {
                Title = App.Translation["payment_tell_friend_title"],
                File = new ShareFile(filePath)
            });
        }

        protected virtual async Task<bool> AddMoreOptionsToPostTransactionMenuAsync()
        {
            // The show-more button is hidden before the extra items are added, so the options can
            // be added only once per menu.
            IsVisibleShowMoreOptionsButton = false;
            var tmpMenuItems = AddMoreOptionsToPostTransactionMenuItems();

            if (tmpMenuItems?.Count > 0)
                PostTransactionMenuItems.AddRange(tmpMenuItems);

            return await Task.FromResult(true);
        }

        protected virtual List<MenuItem> AddMoreOptionsToPostTransactionMenuItems()
        {
            return new List<MenuItem>();
        }

        #endregion [Post transaction] 

        protected virtual async Task NewPaymentAsync()
        {
            // Clearing navigationParams makes the restarted wizard skip population. A fresh
            // PaymentData drops every field of the finished payment, and InitiateProperties then
            // resets the flags, TransferId and defaults.
            navigationParams = null;
            PaymentData = Activator.CreateInstance<TTransferObject>();
            string pageName = GetFirstPageName();
            await App.Navigation.NavigateToAsync(this.GetType(), null);
            await InitiatePropertiesAsync();
        }

        /// <summary>
        /// Restart the wizard with the current payment data after a successful payment
        /// </summary>
        public virtual async Task RepeatePaymentAsync()
        {
            // The current PaymentData is handed to new navigation params, and the wizard restarts
            // at its first registered page.
            navigationParams = new PaymentNavigationParams<TTransferObject>(PaymentData);
            string pageName = GetFirstPageName();
            await this.App.Navigation.NavigateToAsync(this, pageName);
        }

        protected override async Task<NavigationResult> GoToHomepageAsync()
        {
            // The wizard is taken out of the navigation service's records before going home, when
            // the service supports that.
            if (this.NavigationService is INavigationServiceExtension navExtension)
            {
                navExtension.Clear(this);
            }
            return await base.GoToHomepageAsync();
        }

        protected virtual async Task<string> PromptDialogForTemplateName(string title, string placeholder, string message)
        {

            // The prompt accepts only non-blank text of at most 105 characters. Example: a
            // 106-character name does not pass the validator.
            var result = await this.Device.DisplayPromptAsync(
                                               this.App.Translation[title]
                                               , this.App.Translation[placeholder]
                                               , this.App.Translation[message]
                                               , (x) => { return !String.IsNullOrWhiteSpace(x) && x.Length <= 105; }
                                               );
            // Item1 is the confirmation flag. A cancelled or blank entry gives an empty string,
            // which callers treat as no name.
            if (result.Item1 && false == String.IsNullOrWhiteSpace(result.Item2))
            {
                return result.Item2;
            }

            return String.Empty;
        }

        public async void GetPDFCliked()
        {
            // Storage permission is requested when missing, but the download goes ahead whatever
            // the answer.
            if (await permissions.CheckPermissionsAsync(Permission.Storage) != PermissionStatus.Granted)
            {
                await permissions.RequestPermissionAsync(Permission.Storage);
            }

            DownloadResult Data = await paymentService.GetPaymentDocumentAsync(this.TransferId, this.paymentData.Kind);
            // The file name joins user, kind and transfer. Example: UserId "u1", Kind "sepa" and
            // TransferId "T9" give "DEM-u1-sepa-T9.pdf". A missing result passes null content.
            await OpenByteContentAsync(Data?.Content, "DEM-" + this.App.Session.UserId + "-" + paymentData.Kind + "-" + TransferId + ".pdf");
        }

        /// <summary>
        /// Set geolocation for seccessec payment
        /// </summary>
        public virtual async void SetGeolocationCliked()
        {
            // Location permission is requested only when it is not already granted. When it is
            // denied, no geolocation is sent.
            if (await permissions.CheckPermissionsAsync(Permission.Location) == PermissionStatus.Granted)
            {
                await paymentService.SetPaymentGeolocationAsync(TransferId);
            }
            else
            {
                if (await permissions.RequestPermissionAsync(Permission.Location) == PermissionStatus.Granted)
                {
                    await paymentService.SetPaymentGeolocationAsync(TransferId);
                }
            }
        }

        public virtual async Task<bool> SetTransferImage()
        {
            // The image dialog opens only with storage permission, and false is returned when
            // permission is refused.
            if (await permissions.CheckPermissionsAsync(Permission.Storage) == PermissionStatus.Granted)
            {
                return await GoToSetTransferImageDialogViewModel();
            }
            else
            {
                if (await permissions.RequestPermissionAsync(Permission.Storage) == PermissionStatus.Granted)
                {
                    return await GoToSetTransferImageDialogViewModel();
                }
            }
            return false;
        }

        protected virtual async Task<bool> GoToSetTransferImageDialogViewModel()
        {
            // The dialog receives the transfer through its TransferId query parameter and returns
            // whether an image was set.
            var resultTransfareImage = await this.App.Device.DisplayModalAsync(NavigationUriParser.Parse("/SetTransferImageDialogViewModel?TransferId=" + TransferId));
            return resultTransfareImage;
        }

        /// <summary>
        ///  Create template based on Transfer for succesfull payment
        /// </summary>
        public virtual async Task CreatePaymentTemplateBasedOnTransferAsync()
        {
            // TransferId exists only after a successful post, so this action is refused before a
            // payment has gone through.
            if (String.IsNullOrWhiteSpace(this.TransferId))
            {
                await this.App.Device.DisplayMessageAsync(
                                         this.App.Translation["payment_unknown_transfer_identifier_for_new_template"],
                                         this.App.Translation["core_error"],
                                          this.App.Translation["core_dismiss"]
                                         );
                return;
            }

            var templateName = await PromptDialogForTemplateName("payment_create_new_template", "payment_template_name", "payment_template_name");

            // A blank or cancelled name skips the request. Server errors are handed to
            // HandleExceptionAsync instead of being thrown.
            if (false == String.IsNullOrWhiteSpace(templateName))
            {
                try
                {
                    await paymentService.CreatePaymentTemplateBasedOnTransferAsync(TransferId, templateName);
                    await this.App.Device.DisplayMessageAsync(this.App.Translation["payment_template_successfully_saved"], this.App.Translation["core_info"], this.App.Translation["core_ok"]);
                }
                catch (Exception ex)
                {
                    await this.App.Device.HandleExceptionAsync(ex);
                }
            }
        }

        /// <summary>
        /// Transaction Kind for Transaction History
        /// " Overide in deriebed classes"
        /// </summary>
        public virtual string TransactionsKinds
        {
            // Base value for the Kinds filter. A blank override makes
            // GotoDebtorTransactionListAsync leave out the filter.
            get { return "pmt"; }
        }

        /// <summary>
        /// Goto PaymentOrderListViewModel after succesfull payment
        /// </summary>
        public virtual async Task<bool> GotoPaymentOrderListAsync()
        {

            // The transfer list is filtered by this wizard's Kind.
            TransferNavigationParams parametar = new TransferNavigationParams()
            {
                Kind = Kind
            };

            var result = await this.NavigationService.NavigateToAsync<TransfersViewModel>(parametar);

            return result.Success;
        }

        /// <summary>
        /// Goto TransactionListViewModel after succesfull payment DebtorAccount
        /// </summary>
        public virtual async Task<bool> GotoDebtorTransactionListAsync()
        {

            // Example: debtor "ABC" with TransactionsKinds "pmt" gives
            // "TransactionsViewModel?AccountNumber=ABC&Kinds=pmt".
            var navigationUriParam = $"TransactionsViewModel?AccountNumber={this.PaymentData.DebtorAccount.AccountNumber}";

            if (false == String.IsNullOrWhiteSpace(TransactionsKinds))
            {
                navigationUriParam += $"&Kinds={TransactionsKinds}";
            }

            var result = await this.NavigationService.NavigateToAsync(NavigationUriParser.Parse(navigationUriParam));
            return result.Success;
        }

        /// <summary>
        /// Callback from the account service: it attaches the selection and currency commands to
        /// every account, then replaces the whole source collection.
        /// </summary>
        private void OnAccountCollectionFromLoaded(RangedObservableCollection<DataObject<Account>> accounts)
        {
            foreach (var acc in accounts)
            {
                acc["ItemCommand"] = OpenSelectAccountCommand;
                acc["ItemCurrencyChangeCommand"] = CurrencyChangeCommand;
            }
            AccountCollectionFrom = accounts;

            // When no debtor is set yet, the first loaded account becomes the debtor and the
            // permission element is rebuilt for it. A debtor that was already chosen is left
            // alone.
            if (string.IsNullOrWhiteSpace(this.PaymentData?.DebtorAccount?.AccountNumber)
                && AccountCollectionFrom?.Count > 0
               )
            {
                this.PaymentData.DebtorAccount.AccountNumber = AccountCollectionFrom.FirstOrDefault().Value?.AccountNumber;

                InitiatePaymentActivityPermissionType = new UIActivityPermissionsElement()
                {
                    AccountNumber = this.PaymentData.DebtorAccount.AccountNumber,
                    ActivitySpecificationId = InitiatePaymentActivitySpecificationId
                };
            }
        }
    }
}
