/*
 * Declares what the payment module adds to the host framework through three ModuleBase overrides.
 * The first lists view models for the payment use cases, each with the page types it drives. The
 * second maps service, validator and display-settings implementations to the interfaces they are
 * registered under. The third names the translation text resource. Each method builds and returns
 * a new list on every call and reads no instance state, so they can be called in any order. Eleven
 * of the nineteen view model entries share PaymentConfirmationPage and PostTransactionPage after
 * their own initiate page, while list-style entries pair a list page with filter and detail pages.
 */
using System.Collections.Generic;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Module;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.DEM.Payment.CommonPages;
using BelneTo.DEM.Payment.Interfaces;
using BelneTo.DEM.Payment.Services;
using BelneTo.DEM.Payment.Usecases.BalanceTransfer;
using BelneTo.DEM.Payment.Usecases.ChooseTemplateOrBeneficiary;
using BelneTo.DEM.Payment.Usecases.CrossBorder;
using BelneTo.DEM.Payment.Usecases.CurrencyConversion;
using BelneTo.DEM.Payment.Usecases.CurrencyExchangeOrders;
using BelneTo.DEM.Payment.Usecases.CurrencyExchangePurchase;
using BelneTo.DEM.Payment.Usecases.CurrencyExchangeSell;
using BelneTo.DEM.Payment.Usecases.DirectDebit;
using BelneTo.DEM.Payment.Usecases.DirectDebitRegister;
using BelneTo.DEM.Payment.Usecases.InstantPaymentScan;
using BelneTo.DEM.Payment.Usecases.P2PPayment;
using BelneTo.DEM.Payment.Usecases.PaymentSubMenu;
using BelneTo.DEM.Payment.Usecases.PaymentTemplatesBeneficiariesSubMenu;
using BelneTo.DEM.Payment.Usecases.StandingOrderBalanceTransfer;
using BelneTo.DEM.Payment.Usecases.StandingOrderCreditTransfer;
using BelneTo.DEM.Payment.Usecases.StandingOrders;
using BelneTo.DEM.Payment.Usecases.StandardPayment;
using BelneTo.DEM.Payment.Usecases.TopUpPayment;
using BelneTo.DEM.Payment.Usecases.Transfers;
using BelneTo.DEM.Payment.Validators;

namespace BelneTo.DEM.Payment
{
    /// <summary>
    /// Has no fields and no constructor logic; all its behaviour is the three overrides, which only
    /// return type metadata.
    /// </summary>
    public class PaymentModule : ModuleBase
    {
        /// <summary>
        /// Returns nineteen ViewModelInfo entries, one per view model type, each listing its pages
        /// in a PageTypes array with the use case's own page first. A page type may appear in many
        /// arrays; changing PaymentConfirmationPage or PostTransactionPage affects every flow that
        /// lists them. The payment submenu entry sets no PageTypes. The direct debit register entry
        /// writes IssuerDetails with its Usecases.DirectDebitRegister qualifier, so that exact type
        /// is registered whatever other IssuerDetails the imported namespaces bring in.
        /// </summary>
        public override IEnumerable<ITypeInfo> RegisterUsecases()
        {
            // A fresh list is created on each call, so nothing done to a returned list carries
            // over into later calls.
            return new List<ITypeInfo>
            {
                new ViewModelInfo(
                    typeof(PaymentSubMenuViewModel))
                {
                    // Only the submenu entry sets DisplayData and a ViewType; the number 30, the
                    // "payments" text and the payment icon are passed through unchanged.
                    // ShowLoading is false here and on the instant payment scan entry, while every
                    // other entry leaves it at the ViewModelInfo default.
                    DisplayData = new ViewModelDisplayData(30, "payments", AllIcons.Payment),
                    ViewType = ViewType.SubMenuUsecases,
                    ShowLoading = false
                },
                new ViewModelInfo(
                    typeof(TransfersViewModel))
                {
                    PageTypes = new[] { typeof(TransfersPage), typeof(TransferFilterPage), typeof(TransferDetailsPage) }
                },
                new ViewModelInfo(
                    typeof(StandardPaymentViewModel))
                {
                    PageTypes = new[] { typeof(StandardPaymentInitiatePage), typeof(PaymentConfirmationPage), typeof(PostTransactionPage) }
                },
                new ViewModelInfo(
                    typeof(BalanceTransferViewModel))
                {
                    PageTypes = new[] { typeof(BalanceTransferInitiatePage), typeof(PaymentConfirmationPage), typeof(PostTransactionPage) }
                },
                new ViewModelInfo(
                    typeof(InstantPaymentScanViewModel))
                {
                    PageTypes = new[] { typeof(InstantPaymentScanPage), typeof(PaymentConfirmationPage), typeof(PostTransactionPage) },
                    ShowLoading = false
                },
                new ViewModelInfo(
                    typeof(CrossBorderPaymentViewModel))
                {
                    PageTypes = new[] { typeof(CrossBorderPaymentInitiatePage), typeof(PaymentConfirmationPage), typeof(PostTransactionPage) }
                },
                new ViewModelInfo(
                    typeof(P2PPaymentViewModel))
                {
                    PageTypes = new[] { typeof(P2PPaymentInitiatePage), typeof(PaymentConfirmationPage), typeof(PostTransactionPage) }
                },
                new ViewModelInfo(
                    typeof(TopUpPaymentViewModel))
                {
                    PageTypes = new[] { typeof(TopUpPaymentInitiatePage), typeof(PaymentConfirmationPage), typeof(PostTransactionPage) }
                },
                new ViewModelInfo(
                    typeof(CurrencyExchangeSellViewModel))
                {
                    PageTypes = new[] { typeof(CurrencyExchangeSellPage), typeof(PaymentConfirmationPage), typeof(PostTransactionPage) }
                },
                new ViewModelInfo(
                    typeof(CurrencyExchangePurchaseViewModel))
                {
                    PageTypes = new[] { typeof(CurrencyExchangePurchasePage), typeof(PaymentConfirmationPage), typeof(PostTransactionPage) }
                },
                new ViewModelInfo(
                    typeof(CurrencyConversionViewModel))
                {
                    PageTypes = new[] { typeof(CurrencyConversionPage), typeof(PaymentConfirmationPage), typeof(PostTransactionPage) }
                },
                new ViewModelInfo(
                    typeof(CurrencyExchangeOrdersViewModel))
                {
                    PageTypes = new[] { typeof(CurrencyExchangeOrdersPage), typeof(CurrencyExchangeOrdersFilterPage), typeof(CurrencyExchangeOrdersDetailsPage) }
                },
                new ViewModelInfo(
                    typeof(StandingOrdersViewModel))
                {
                    PageTypes = new[] { typeof(StandingOrdersPage), typeof(StandingOrdersDetailsPage) }
                },
                new ViewModelInfo(
                    typeof(ChooseTemplateOrBeneficiaryViewModel))
                {
                    PageTypes = new[] { typeof(ChooseTemplateOrBeneficiaryPage) }
                },
                new ViewModelInfo(
                    typeof(PaymentTemplatesViewModel))
                {
                    PageTypes = new[] { typeof(PaymentTemplates), typeof(TemplateBeneficiaryDetailPage), typeof(CreateModifyBeneficiary) }
                },
                new ViewModelInfo(
                    typeof(StandingOrderBalanceTransferViewModel))
                {
                    PageTypes = new[] { typeof(StandingOrderBalanceTransferPage), typeof(PaymentConfirmationPage), typeof(PostTransactionPage) }
                },
                new ViewModelInfo(
                    typeof(StandingOrderCreditTransferViewModel))
                {
                    PageTypes = new[] { typeof(StandingOrderCreditTransferPage), typeof(PaymentConfirmationPage), typeof(PostTransactionPage) }
                },
                new ViewModelInfo(
                    typeof(DirectDebitViewModel))
                {
                    PageTypes = new[] { typeof(DirectDebitPage), typeof(DirectDebitFilterPage), typeof(DirectDebitDetailsPage) }
                },
                new ViewModelInfo(
                    typeof(DirectDebitRegisterViewModel))
                {
                    PageTypes = new[] { typeof(DirectDebitRegisterPage), typeof(Usecases.DirectDebitRegister.IssuerDetails), typeof(InitiateSubscription) }
                },
            };
        }

        /// <summary>
        /// Returns twenty-six AppServiceInfo entries, each pairing an implementation (first generic
        /// argument) with the interface it is registered under (second). The names do not always
        /// line up: TopupPaymentService goes under ITopUpTransferService and
        /// StandingOrderBasicValidate under IStandingOrderValidate. Only the second argument
        /// decides which interface the implementation is registered under.
        /// </summary>
        public override IEnumerable<ITypeInfo> RegisterServices()
        {
            // Twelve entries set IsSingleInstance to true: the seven transfer, conversion and
            // beneficiary services listed first and the five display-settings classes at the end.
            // The currency exchange and standing order services and all nine validators leave it
            // at its default. All five display-settings classes are registered under the same
            // ITransferDisplaySettings interface, in the order listed. How several registrations
            // for one interface are resolved depends on the consumer of these entries, not on this
            // method.
            return new List<ITypeInfo>
            {
                new AppServiceInfo<StandardPaymentService, IStandardPaymentService>()
                {
                    // Set per entry through an object initializer. An entry without it, such as
                    // the validators below, keeps whatever AppServiceInfo uses by default, so a
                    // new service needs this flag added explicitly if it should share one
                    // instance.
                    IsSingleInstance = true
                },
                new AppServiceInfo<BalanceTransferService, IBalanceTransferService>()
                {
                    IsSingleInstance = true
                },
                new AppServiceInfo<P2PTransferService, IP2PTransferService>()
                {
                    IsSingleInstance = true
                },
                new AppServiceInfo<TopupPaymentService, ITopUpTransferService>()
                {
                    IsSingleInstance = true
                },
                new AppServiceInfo<CrossBorderPaymentService, ICrossBorderTransferService>()
                {
                    IsSingleInstance = true
                },
                new AppServiceInfo<ConvertTransferObjectToApiClientModelService, IConvertTransferObjectToApiClientModelService>()
                {
                    IsSingleInstance = true
                },
                new AppServiceInfo<BeneficiaryService, IBeneficiaryService>()
                {
                    IsSingleInstance = true
                },
                new AppServiceInfo<CurrencyExchangePurchaseService, ICurrencyExchangePurchaseService>(),
                new AppServiceInfo<CurrencyExchangeSellService, ICurrencyExchangeSellService>(),
                new AppServiceInfo<CurrencyConversionService, ICurrencyConversionService>(),
                new AppServiceInfo<StandingOrderBalanceService, IStandingOrderBalanceService>(),
                new AppServiceInfo<StandingOrderCreditService, IStandingOrderCreditService>(),
                new AppServiceInfo<StandardPaymentTemplateBasicValidate, IStandardPaymentTemplateBasicValidate>(),
                new AppServiceInfo<BeneficiaryBasicValidate, IBeneficiaryBasicValidate>(),
                new AppServiceInfo<CurrencyExchangeValidate, ICurrencyExchangeValidate>(),
                new AppServiceInfo<StandardPaymentBasicValidate, IStandardPaymentBasicValidate>(),
                new AppServiceInfo<BalanceTransferBasicValidate, IBalanceTransferBasicValidate>(),
                new AppServiceInfo<P2PTransferBasicValidate, IP2PTransferBasicValidate>(),
                new AppServiceInfo<TopUpTransferBasicValidate, ITopUpTransferBasicValidate>(),
                new AppServiceInfo<CrossBorderTransferBasicValidate, ICrossBorderTransferBasicValidate>(),
                new AppServiceInfo<StandingOrderBasicValidate, IStandingOrderValidate>(),
                new AppServiceInfo<CreditTransferDisplaySettings, ITransferDisplaySettings>()
                {
                    IsSingleInstance = true
                },
                new AppServiceInfo<BalanceTransferDisplaySettings, ITransferDisplaySettings>()
                {
                    IsSingleInstance = true
                },
                new AppServiceInfo<P2PTransferDisplaySettings, ITransferDisplaySettings>()
                {
                    IsSingleInstance = true
                },
                new AppServiceInfo<TopUpTransferDisplaySettings, ITransferDisplaySettings>()
                {
                    IsSingleInstance = true
                },
                new AppServiceInfo<CrossBorderTransferDisplaySettings, ITransferDisplaySettings>()
                {
                    IsSingleInstance = true
                },
            };
        }

        /// <summary>
        /// Returns a single TranslationResourceInfo entry, typed on PaymentModule and naming the
        /// payment text resource file by its full dotted name. The name is passed as a plain
        /// string, so a renamed or moved resource file is not caught at compile time and the string
        /// has to be changed with it.
        /// </summary>
        public override IEnumerable<ITypeInfo> RegisterResources()
        {
            // As with the other two overrides, a new list is built on every call rather than held
            // in a field.
            return new List<ITypeInfo>
            {
                new TranslationResourceInfo<PaymentModule>("BelneTo.DEM.Payment.Data.textResources.csv")
                {
                    // The value 20 is passed as given; how it ranks this resource against
                    // translation entries from other modules is decided by the code that reads
                    // TranslationResourceInfo, not here.
                    Priority = 20
                }
            };
        }
    }
}
