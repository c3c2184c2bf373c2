/*
 * Drives a standing-order balance-transfer wizard on top of the generic standing-order wizard
 * base, which supplies the account service, payment data, app config and shared commands. The base
 * is expected to call SetAccountCollectionFrom and SetAccountCollectionTo, which load accounts of
 * this Kind through the account service and filter them into a source list and a destination list.
 * Each kept account is tagged with a one-entry currency list and the item commands the list views
 * bind to. The first account in each list becomes the debtor or creditor when none is set yet.
 */
namespace BelneTo.DEM.Payment.Usecases.StandingOrderBalanceTransfer
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;

    using BelneTo.DEM.Core;
    using BelneTo.DEM.Core.Models;
    using BelneTo.DEM.Payment.Interfaces;
    using BelneTo.DEM.Payment.Models;
    using BelneTo.DEM.Payment.ViewModels;
    using BelneTo.Rest.AccountDataAPI.DataContracts.Models;

    using Xamarin.Forms;

    /// <summary>
    /// StandingOrderBalanceTransferViewModel.
    /// </summary>
    public class StandingOrderBalanceTransferViewModel : InitiateStandingOrderWizardViewModel<IStandingOrderBalanceService, StandingOrderBalanceTransferObject>
    {
        /// <inheritdoc />
        protected override string PageTitleKey => "payment_standing_order_balance_transfer";

        /// <inheritdoc />
        protected override string Kind => "balance-transfer";

        /// <summary>
        /// Opens the select account command.
        /// </summary>
        public Command OpenSelectAccountToCommand;

        /// <summary>
        /// Initializes a new instance of the <see cref="StandingOrderBalanceTransferViewModel" /> class.
        /// </summary>
        /// <param name="accountService">The account service.</param>
        /// <param name="paymentService">The payment service.</param>
        /// <param name="paymentValidationService">The payment validation service.</param>
        /// <param name="convertObjectService">The convert object service.</param>
        public StandingOrderBalanceTransferViewModel(IAccountService accountService, IStandingOrderBalanceService paymentService, IStandingOrderValidate paymentValidationService, IConvertTransferObjectToApiClientModelService convertObjectService)
            : base(accountService, paymentService, paymentValidationService, convertObjectService)
        {
            // Stored through the base's GetValue/SetValue, so assigning it here goes through the
            // same change path as any later set.
            this.SampleProperty = true;
        }

        /// <inheritdoc />
        protected override void InitiateCommands()
        {
            // Destination items bind to this command, so picking one opens selection with
            // AccountDirection.To; it is assigned before base.InitiateCommands runs.
            this.OpenSelectAccountToCommand = new Command(async () => await this.OpenSelectAccount(AccountDirection.To));

            base.InitiateCommands();
        }

        /// <inheritdoc />
        public override async Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            // Adds nothing to the base initialization and returns its result unchanged.
            return await base.InitializeAsync(navigationParameters);
        }

        /// <summary>
        /// Gets or sets the sample property.
        /// </summary>
        /// <value>
        /// The sample property.
        /// </value>
        public bool SampleProperty
        {
            get => this.GetValue<bool>();
            set => this.SetValue(value);
        }

        /// <inheritdoc />
        public override async Task<bool> StartAsync()
        {
            // Passes straight through to the base start logic.
            return await base.StartAsync();
        }

        /// <inheritdoc />
        protected override async Task<bool> SetAccountCollectionFrom()
        {
            // With no account service the else branch leaves an empty source list instead of null.
            if (this.accountService != null)
            {
                await this.accountService.GetListAsync(null, this.Kind, accounts =>
                {
                    // The source side keeps only current and credit-card accounts, so a savings or
                    // debit-card account never appears as debtor.
                    var list = accounts.Where(x => x.Value.Kind == "current-account" || x.Value.Kind == "credit-card-account").ToList();
                    foreach (var account in list)
                    {
                        // Every account gets a one-item currency list holding the configured local
                        // currency and is marked as not multi-currency.
                        account["CurrencyList"] = new System.Collections.Generic.List<string> { ((IAppServices)this.App).Config.FactoryConfig_Local_Currency };
                        account["IsMultyCurrency"] = false;
                        // Source items use the base OpenSelectAccountCommand, unlike destination
                        // items, which use OpenSelectAccountToCommand.
                        account["ItemCommand"] = this.OpenSelectAccountCommand;
                        account["ItemCurrencyChangeCommand"] = this.CurrencyChangeCommand;
                        // If the account is already in local currency, the local currency is
                        // passed, which is the same value. Otherwise its own currency is passed,
                        // so in both cases the account's own currency is selected.
                        if (account.Value.Currency.Equals(((IAppServices)this.App).Config.FactoryConfig_Local_Currency))
                        {
                            accountService.SelectCurrencyAsync(account, ((IAppServices)this.App).Config.FactoryConfig_Local_Currency);
                        }
                        else
                        {
                            accountService.SelectCurrencyAsync(account, account.Value.Currency);
                        }
                    }

                    this.AccountCollectionFrom = new RangedObservableCollection<DataObject<Account>>(list);

                    // A debtor is chosen only if none has an account number yet and the list is
                    // non-empty; an existing debtor such as one passed in by navigation is kept.
                    // Only the account number of the first item is copied.
                    if (string.IsNullOrWhiteSpace(this.PaymentData.DebtorAccount?.AccountNumber) && this.AccountCollectionFrom?.Count > 0)
                        this.PaymentData.DebtorAccount = new Account() { AccountNumber = this.AccountCollectionFrom.FirstOrDefault().Value?.AccountNumber };
                });
            }
            else
            {
                this.AccountCollectionFrom = new RangedObservableCollection<DataObject<Account>>();
            }

            // Always reports success, even when the service is missing or the filter leaves no
            // accounts.
            return await Task.FromResult(true);
        }

        /// <inheritdoc />
        protected override async Task<bool> SetAccountCollectionTo()
        {
            if (this.accountService != null)
            {
                await this.accountService.GetListAsync(null, this.Kind, accounts =>
                {
                    // The destination side is wider than the source: every kind except debit-card
                    // accounts is kept, so a current account can appear in both lists.
                    var list = accounts.Where(x => x.Value.Kind != "debit-card-account").ToList();
                    foreach (var account in list)
                    {
                        account["CurrencyList"] = new System.Collections.Generic.List<string> { ((IAppServices)this.App).Config.FactoryConfig_Local_Currency };
                        account["IsMultyCurrency"] = false;
                        // Ties destination items to the To-direction selection command created in
                        // InitiateCommands.
                        account["ItemCommand"] = this.OpenSelectAccountToCommand;
                        account["ItemCurrencyChangeCommand"] = this.CurrencyChangeCommand;
                        if(account.Value.Currency.Equals(((IAppServices)this.App).Config.FactoryConfig_Local_Currency))
                        {
                            accountService.SelectCurrencyAsync(account, ((IAppServices)this.App).Config.FactoryConfig_Local_Currency);
                        }
                        else
                        {
                            accountService.SelectCurrencyAsync(account, account.Value.Currency);
                        }
                    }

                    this.AccountCollectionTo = new RangedObservableCollection<DataObject<Account>>(list);

                    // Mirrors the debtor rule: the first destination account becomes creditor only
                    // when no creditor number is set and the list has items.
                    if (string.IsNullOrWhiteSpace(this.PaymentData.CreditorAccount?.AccountNumber) && this.AccountCollectionTo?.Count > 0)
                    {
                        this.PaymentData.CreditorAccount = new Account() { AccountNumber = this.AccountCollectionTo.FirstOrDefault().Value?.AccountNumber };
                    }
                });
            }
            else
            {
                this.AccountCollectionTo = new RangedObservableCollection<DataObject<Account>>();
            }

            return await Task.FromResult(true);
        }

        /// <inheritdoc/>
        protected override async Task<bool> SetConfirmationActionButtonVisibility()
        {
            // The confirmation step of this wizard never shows the more-options button.
            this.IsVisibleShowMoreOptionsButton = false;

            return await Task.FromResult(true);
        }
    }
}
