/*
 * Builds the payments sub-menu: a page compiled from XAML and a view model that supplies a fixed
 * list of fourteen menu entries, each tied to the view model type of a payment or currency
 * exchange use case. The view model fills in what its SubMenuPageViewModel base asks for through
 * overrides: a title key, a subtitle and the menu list. GenerateMenuListAsync is never called in
 * this file itself.
 */
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.DEM.Payment.Usecases.BalanceTransfer;
using BelneTo.DEM.Payment.Usecases.CrossBorder;
using BelneTo.DEM.Payment.Usecases.CurrencyConversion;
using BelneTo.DEM.Payment.Usecases.CurrencyExchangeOrders;
using BelneTo.DEM.Payment.Usecases.CurrencyExchangePurchase;
using BelneTo.DEM.Payment.Usecases.CurrencyExchangeSell;
using BelneTo.DEM.Payment.Usecases.DirectDebit;
using BelneTo.DEM.Payment.Usecases.InstantPaymentScan;
using BelneTo.DEM.Payment.Usecases.P2PPayment;
using BelneTo.DEM.Payment.Usecases.PaymentTemplatesBeneficiariesSubMenu;
using BelneTo.DEM.Payment.Usecases.StandardPayment;
using BelneTo.DEM.Payment.Usecases.StandingOrders;
using BelneTo.DEM.Payment.Usecases.TopUpPayment;
using BelneTo.DEM.Payment.Usecases.Transfers;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MenuItem = BelneTo.DEM.Core.Models.MenuItem;

namespace BelneTo.DEM.Payment.Usecases.PaymentSubMenu
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentSubMenuPage : Core.Pages.UsecaseContentPage
    {
        public PaymentSubMenuPage()
        {
            // InitializeComponent loads the markup compiled through the XamlCompilation attribute,
            // so controls declared there cannot be used before it returns.
            InitializeComponent();
        }
    }

    public class PaymentSubMenuViewModel : SubMenuPageViewModel
    {
        /// <summary>
        /// This is a translation key, not display text, unlike the subtitle set in the constructor.
        /// </summary>
        protected override string PageTitleKey => "core_payments";

        public PaymentSubMenuViewModel()
        {
            // The subtitle is a literal English string that is not looked up through
            // App.Translation, so it stays the same in every language.
            PageSubtitle = "New payments or transfer funds";
        }

        /// <summary>
        /// The fourteen entries fall into three groups in declaration order: seven payment types,
        /// four currency exchange entries and three predefined payments. Nine entries set
        /// Parametar. Standard and InstantPaymentScan share "credit-transfer". Transfers,
        /// CurrencyExchangeOrders, StandingOrders, DirectDebit and Templates leave Parametar unset.
        /// </summary>
        protected override Task<List<MenuItem>> GenerateMenuListAsync()
        {
            // GroupName holds text already translated through App.Translation when the list is
            // built, while TitleKey and TooltipKey hold keys. Group names therefore keep the
            // language active at build time until the list is generated again.
            List<MenuItem> retVal = new List<MenuItem>
            {
                new MenuItem(typeof(StandardPaymentViewModel)) { GroupName = App.Translation["core_payment_types"], Parametar = "credit-transfer", Name = "Standard", TitleKey = "payment_standard_payment", TooltipKey = "payment_standard_payment_tooltp" },
                new MenuItem(typeof(BalanceTransferViewModel)) { GroupName = App.Translation["core_payment_types"], Name = "BalanceTransfer", Parametar = "balance-transfer-to", TitleKey = "payment_balance_transfer", TooltipKey = "payment_balance_transfer_tooltp" },
                new MenuItem(typeof(P2PPaymentViewModel)) { GroupName = App.Translation["core_payment_types"], Name = "P2P", Parametar = "p2p-transfer", TitleKey = "payment_p2p", TooltipKey = "payment_p2p_tooltp" },
                new MenuItem(typeof(InstantPaymentScanViewModel)) { GroupName = App.Translation["core_payment_types"], Name = "InstantPaymentScan", Parametar = "credit-transfer", TitleKey = "payment_instantpayment_scan", TooltipKey = "payment_instantpayment_scan" },
                new MenuItem(typeof(TopUpPaymentViewModel)) { GroupName = App.Translation["core_payment_types"], Name = "TopUpPayment", Parametar = "topup-transfer", TitleKey = "payment_topup", TooltipKey = "payment_topup_tooltp" },
                new MenuItem(typeof(CrossBorderPaymentViewModel)) { GroupName = App.Translation["core_payment_types"], Parametar = "cross-border-transfer", Name = "Foreing", TitleKey = "payment_foreign_payment", TooltipKey = "payment_foreign_payment_tooltp" },
                new MenuItem(typeof(TransfersViewModel)) { GroupName = App.Translation["core_payment_types"], Name = "Transfers", TitleKey = "payment_transfers", TooltipKey = "payment_transfers_tooltp" },

                new MenuItem(typeof(CurrencyExchangeSellViewModel)) { GroupName = App.Translation["core_currency_exchange"], Name = "CurrencyExchangeSell", Parametar = "exchange-sell-to", TitleKey = "payment_currency_exchange_sell", TooltipKey = "payment_currency_exchange_sell_tooltp" },
                new MenuItem(typeof(CurrencyExchangePurchaseViewModel)) { GroupName = App.Translation["core_currency_exchange"], Name = "CurrencyExchangePurchase", Parametar = "exchange-purchase-to", TitleKey = "payment_currency_exchange_purchase", TooltipKey = "payment_currency_exchange_purchase_tooltp" },
                new MenuItem(typeof(CurrencyConversionViewModel)) { GroupName = App.Translation["core_currency_exchange"], Name = "CurrencyConversion", Parametar = "exchange-conversion", TitleKey = "payment_currency_conversion", TooltipKey = "payment_currency_conversion_tooltp" },
                new MenuItem(typeof(CurrencyExchangeOrdersViewModel)) { GroupName = App.Translation["core_currency_exchange"], Name = "CurrencyExchangeOrders", TitleKey = "payment_currency_exchange_orders", TooltipKey = "payment_currency_exchange_orders_tooltp" },

                new MenuItem(typeof(StandingOrdersViewModel)) { GroupName = App.Translation["payment_predefined_payments"], Name = "StandingOrder", TitleKey = "payment_standing_orders", TooltipKey = "payment_standing_orders_tooltp" },
                new MenuItem(typeof(DirectDebitViewModel)) { GroupName = App.Translation["payment_predefined_payments"], Name = "DirectDebit", TitleKey = "payment_directdebit", TooltipKey = "payment_directdebit_tooltp" },
                new MenuItem(typeof(PaymentTemplatesViewModel)) { GroupName = App.Translation["payment_predefined_payments"], Name = "Templates", TitleKey = "payment_templates_and_beneficiaries", TooltipKey = "payment_templates_tooltp" }
            };
            // Nothing here is awaited, so the list is wrapped in an already completed task, and
            // every call builds a new list.
            return Task.FromResult(retVal);
        }
    }
}
