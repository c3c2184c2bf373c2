/*
 * View model for the standing-order credit-transfer wizard, built on the generic standing-order
 * wizard base with credit-transfer service and data types. It registers a command and a
 * template/beneficiary popup delegate before the base commands are set up. It fills the source
 * account list from the account service, keeping current and credit-card accounts and preselecting
 * the first one as debtor when none is set. On confirmation it hides the show-more-options button.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Payment.Interfaces;
using BelneTo.DEM.Payment.Models;
using BelneTo.DEM.Payment.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace BelneTo.DEM.Payment.Usecases.StandingOrderCreditTransfer
{
    public class StandingOrderCreditTransferViewModel : InitiateStandingOrderWizardViewModel<IStandingOrderCreditService, StandingOrderCreditTransferObject>
    {
        public Command OpenSelectAccountToCommand;

        protected override string PageTitleKey { get => "payment_standing_order_credit_transfer"; }
        /// <summary>
        /// Passed as the code argument to the account service when the source account list is
        /// requested.
        /// </summary>
        protected override string Kind { get => "credit-transfer"; }

        public StandingOrderCreditTransferViewModel(IAccountService accountService, IStandingOrderCreditService paymentService, IStandingOrderValidate paymentValidationService, IConvertTransferObjectToApiClientModelService convertObjectService)
            : base(accountService, paymentService, paymentValidationService, convertObjectService)
        {
        }

        public Func<object, Task<bool>> PopUpTemplatesBeneficiaries { get => GetValue<Func<object, Task<bool>>>(nameof(PopUpTemplatesBeneficiaries)); protected set => SetValue<Func<object, Task<bool>>>(value, nameof(PopUpTemplatesBeneficiaries)); }
        protected override void InitiateCommands()
        {
            // Opens account selection in the From direction, the same direction the source list
            // below serves.
            OpenSelectAccountToCommand = new Command(async () => { await OpenSelectAccount(AccountDirection.From); });
            // Exposed as a bindable delegate so the view can await the popup's boolean result; it
            // only forwards its parameter to OpenTemplatesBeneficiariesAsync.
            PopUpTemplatesBeneficiaries = (paramtar) =>
            {
                return OpenTemplatesBeneficiariesAsync(paramtar);
            };
            // Runs after this class's own commands are assigned, so they exist before the base
            // setup finishes.
            base.InitiateCommands();
        }

        public async override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            return await base.InitializeAsync(navigationParameters);
        }

        public async override Task<bool> StartAsync()
        {
            return await base.StartAsync();
        }


        /// <summary>
        /// Always reports true; accounts are applied in the onData callback, not from the value
        /// GetListAsync returns.
        /// </summary>
        protected override async Task<bool> SetAccountCollectionFrom()
        {
            if (accountService != null)
            {
                var res = await accountService.GetListAsync(
                                accList: null
                                , code: Kind
                                , onData: (accounts) =>
                                {
                                    // Keeps only accounts whose Kind is current-account or
                                    // credit-card-account; all others are dropped before display.
                                    var accountCollection = accounts.Where(x => (x.Value.Kind == "current-account" || x.Value.Kind == "credit-card-account")).ToList();
                                    foreach (var account in accountCollection)
                                    {
                                        // Each account is offered just the configured local
                                        // currency and is marked single-currency.
                                        account["CurrencyList"] = new List<string>() { App.Config.FactoryConfig_Local_Currency };
                                        account["IsMultyCurrency"] = false;
                                        account["ItemCommand"] = OpenSelectAccountCommand;
                                        account["ItemCurrencyChangeCommand"] = CurrencyChangeCommand;
                                        // Both branches end up selecting the account's own
                                        // currency, since the first branch runs only when that
                                        // currency equals the local one.
                                        if (account.Value.Currency.Equals(App.Config.FactoryConfig_Local_Currency))
                                        {
                                            accountService.SelectCurrencyAsync(account, App.Config.FactoryConfig_Local_Currency);
                                        }
                                        else
                                        {
                                            accountService.SelectCurrencyAsync(account, account.Value.Currency);
                                        }
                                    }
                                    AccountCollectionFrom = new RangedObservableCollection<DataObject<Rest.AccountDataAPI.DataContracts.Models.Account>>(accountCollection);

                                    // A debtor that already has a non-blank account number is left
                                    // as it is; with an empty list nothing is preselected.
                                    if (String.IsNullOrWhiteSpace(PaymentData.DebtorAccount?.AccountNumber) && AccountCollectionFrom?.Count > 0)
                                    {
                                        // The new debtor carries only the account number of the
                                        // first listed account.
                                        PaymentData.DebtorAccount = new Rest.AccountDataAPI.DataContracts.Models.Account() { AccountNumber = AccountCollectionFrom.FirstOrDefault()?.Value?.AccountNumber };
                                    }
                                });
            }
            else
            {
                // Without an account service the list is empty rather than null, so bindings still
                // have a collection.
                AccountCollectionFrom = new RangedObservableCollection<DataObject<Rest.AccountDataAPI.DataContracts.Models.Account>>();
            }

            return await Task.FromResult(true); ;
        }

        protected override async Task<bool> SetConfirmationActionButtonVisibility()
        {
            // The more-options button is hidden for every credit transfer in this wizard.
            this.IsVisibleShowMoreOptionsButton = false;

            return await Task.FromResult(true); ;
        }
    }
}
