/*
 * Supplies the host with this module's registrations as lists of ITypeInfo, with one override of
 * ModuleBase each for services, translation resources, page view models and dashboard widgets.
 * Each method builds and returns a new list on every call and touches no shared state, so the
 * methods do not depend on one another or on call order.
 */
using BelneTo.DEM.AccountData.Services;
using BelneTo.DEM.AccountData.Usecases.AccountDetails;
using BelneTo.DEM.AccountData.Usecases.Accounts;
using BelneTo.DEM.AccountData.Usecases.CardBlockade;
using BelneTo.DEM.AccountData.Usecases.CardChangePIN;
using BelneTo.DEM.AccountData.Usecases.CardReIssue;
using BelneTo.DEM.AccountData.Usecases.CardLimits;
using BelneTo.DEM.AccountData.Usecases.Cards;
using BelneTo.DEM.AccountData.Usecases.CardSwitches;
using BelneTo.DEM.AccountData.Usecases.ChangeImage;
using BelneTo.DEM.AccountData.Usecases.ChangeNickname;
using BelneTo.DEM.AccountData.Usecases.Statements;
using BelneTo.DEM.AccountData.Usecases.Transactions;
using BelneTo.DEM.AccountData.Widgets.AccountGraph;
using BelneTo.DEM.AccountData.Widgets.AccountWidget;
using BelneTo.DEM.AccountData.Widgets.LatestTransactions;
using BelneTo.DEM.AccountData.Widgets.QuickMenu;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Module;
using BelneTo.DEM.Core.ViewModels;
using System.Collections.Generic;

namespace BelneTo.DEM.AccountData
{
    /// <summary>
    /// AccountsData create implementation of module base
    /// </summary>
    public class AccountsDataModule : ModuleBase
    {
        /// <inheritdoc />
        public override IEnumerable<ITypeInfo> RegisterServices()
        {
            List<ITypeInfo> types = new List<ITypeInfo>();

            // AccountService and TransactionService are each registered as a single instance
            // against their own interface.
            types.Add(new AppServiceInfo<AccountService, IAccountService>() { IsSingleInstance = true });
            types.Add(new AppServiceInfo<TransactionService, ITransactionService>() { IsSingleInstance = true });
            // Unlike the other entries, this one goes through the builder so that it can set a
            // null name and a priority of 50 alongside the single-instance flag.
            types.Add(new AppServiceInfoBuilder<ConfigurationProviderAccountData, IInitialConfigurationProvider>().RegisterAsSingle().RegisterByName(null).RegisterWithPriority(50).Build());
            // These three lines register three different implementations under the same
            // ITransactionDisplaySettings interface, so the list holds three entries for that
            // interface, and removing a line drops only that implementation.
            types.Add(new AppServiceInfo<TransactionCardDisplaySettings, ITransactionDisplaySettings>() { IsSingleInstance = true });
            types.Add(new AppServiceInfo<TransactionExchangeDisplaySettings, ITransactionDisplaySettings>() { IsSingleInstance = true });
            types.Add(new AppServiceInfo<TransactionTransferDisplaySettings, ITransactionDisplaySettings>() { IsSingleInstance = true });

            return types;
        }

        /// <inheritdoc />
        public override IEnumerable<ITypeInfo> RegisterResources()
        {
            // One translation CSV, named by its dotted resource path, is registered with priority
            // 20, and the type argument is this module class.
            List<ITypeInfo> types = new List<ITypeInfo>()
                {
                    new TranslationResourceInfo<AccountsDataModule>("BelneTo.DEM.AccountData.Data.textResources.csv") { Priority = 20 }
                };

            return types;
        }

        /// <inheritdoc />
        public override IEnumerable<ITypeInfo> RegisterUsecases()
        {
            // Each entry maps a view model to its pages, and TransactionDetailsPage is listed
            // under both AccountDetailsViewModel and TransactionsViewModel. Only CardListViewModel
            // and AccountListViewModel get DisplayData, with orders 25 and 20 and keys "cards" and
            // "accounts". Both also set ViewType again to the same Page value the constructor
            // already received.
            List<ITypeInfo> types = new List<ITypeInfo>()
                {
                    new ViewModelInfo(typeof(AccountDetailsViewModel), null, ViewType.Page) { PageTypes = new[] { typeof(AccountDetailsPage), typeof(Usecases.Transactions.TransactionDetailsPage) } },
                    new ViewModelInfo(typeof(CardSwitchesViewModel), null, ViewType.Page),
                    new ViewModelInfo(typeof(CardLimitsViewModel), null, ViewType.Page),
                    new ViewModelInfo(typeof(StatementsViewModel), null, ViewType.Page),
                    new ViewModelInfo(typeof(ChangeAccountImageViewModel), null, ViewType.Page),
                    new ViewModelInfo(typeof(ChangeAccountNicknameViewModel), null, ViewType.Page),
                    new ViewModelInfo(typeof(TransactionsViewModel), null, ViewType.Page) { PageTypes = new[] { typeof(TransactionsPage), typeof(TransactionFilterPage), typeof(Usecases.Transactions.TransactionDetailsPage) } },
                    new ViewModelInfo(typeof(CardBlockadeViewModel), null, ViewType.Page) { PageTypes = new[] { typeof(CardBlockadePage), typeof(CardPermanentBlockadePage) } },
                    new ViewModelInfo(typeof(CardChangePINViewModel), null, ViewType.Page) { PageTypes = new[] { typeof(CardChangePINPage), typeof(CardChangePINEntryPage), typeof(CardChangePINConfirmPage) } },
                    new ViewModelInfo(typeof(CardReIssueViewModel), null, ViewType.Page) { PageTypes = new[] { typeof(CardReIssuePage), typeof(CardReIssueConfirmPage) } },
                    new ViewModelInfo(typeof(CardListViewModel), null, ViewType.Page) { DisplayData = new ViewModelDisplayData(25, "cards", AllIcons.CardListDisplay), ViewType = ViewType.Page, PageTypes = new[] { typeof(CardListPage), typeof(CardSettingsPage), } },
                    new ViewModelInfo(typeof(AccountListViewModel), null, ViewType.Page) { DisplayData = new ViewModelDisplayData(20, "accounts", AllIcons.AccountListDisplay), ViewType = ViewType.Page, PageTypes = new[] { typeof(AccountListPage), typeof(AccountSettingsPage), } },
                };

            return types;
        }

        /// <inheritdoc />
        public override IEnumerable<ITypeInfo> RegisterWidgets()
        {
            // Widgets are ordered 10, 15, 20 and 30. The account and graph widgets start enabled
            // and their IsEnabled cannot be changed. The quick menu starts disabled but can be
            // enabled, and latest transactions starts enabled and can be disabled.
            List<ITypeInfo> typeInfos = new List<ITypeInfo>()
            {
                new WidgetInfo(typeof(AccountWidgetViewModel), null, ViewType.Page) {IsEnabled = true, Order = 10, CanChangeIsEnabled = false},
                new WidgetInfo(typeof(AccountGraphWidgetViewModel), null, ViewType.Page) {IsEnabled = true, Order = 15, CanChangeIsEnabled = false},
                new WidgetInfo(typeof(QuickMenuWidgetViewModel), null, ViewType.Page) {IsEnabled = false, Order = 20, CanChangeIsEnabled = true},
                new WidgetInfo(typeof(LatestTransactionsWidgetViewModel), null, ViewType.Page) {IsEnabled = true, Order = 30, CanChangeIsEnabled = true},
            };

            return typeInfos;
        }
    }
}
