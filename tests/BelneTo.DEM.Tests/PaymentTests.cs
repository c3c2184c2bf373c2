/*
 * Checks the payment module without the phone. It confirms that the module's registrations build
 * the app's container, and that the basic validators report each bad field under its property key
 * with a translation key as the value. It also converts a standard payment to the API's credit
 * transfer and back. Validators and services are taken from the shared AppFixture's App. Each
 * payment is built fresh by a helper whose defaults pass every rule.
 */
using System;
using System.Threading.Tasks;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.Module;
using BelneTo.DEM.Core.Validations;
using BelneTo.DEM.Payment;
using BelneTo.DEM.Payment.Models;
using BelneTo.DEM.Payment.Services;
using BelneTo.DEM.Payment.Validators;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using Xunit;
using Account = BelneTo.Rest.AccountDataAPI.DataContracts.Models.Account;

namespace BelneTo.DEM.Tests
{
    [Collection("App")]
    public class PaymentTests
    {
        private readonly AppFixture fixture;

        public PaymentTests(AppFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Looks up the entry under a property key; the result is null when that entry is not a
        /// Parametar, so a mismatch fails Assert.Equal instead of throwing.
        /// </summary>
        private static object Error(DataValidationObject result, string key) => (result[key] as Parametar)?.Value;

        /// <summary>
        /// The defaults pass every standard payment rule, so each named argument changes one field
        /// and isolates one error.
        /// </summary>
        private static StandardPaymentTransferObject Payment(string account = "160000000001230041", decimal? amount = 25, string currency = "EUR", string model = "97") => new StandardPaymentTransferObject
        {
            DebtorName = "Ann Smith", CreditorName = "Bob Jones", PaymentDescription = "Rent", PurposeCode = new PaymentCode("289", "Rent"),
            CreditorAccount = new Account { AccountNumber = account }, InstructedAmount = new Currency { Amount = amount, Code = currency },
            ValueDate = DateTime.Today, CreditorReferenceModel = model,
        };

        [Fact]
        public async Task PaymentModuleRegistrationsBuildTheAppsContainer()
        {
            var manager = new ApplicationManager(true);
            await manager.IntializeAsync(new ITypeInfo[] { new ApplicationModuleInfo(1, typeof(PaymentModule)) });
            // A built container shows the module's registrations resolve on their own.
            Assert.NotNull(manager.Build());
        }

        [Fact]
        public void StandardPaymentRulesRejectAMissingAmountABadAccountAndAnUnknownReferenceModel()
        {
            var app = this.fixture.App;
            var rules = new StandardPaymentBasicValidate(app.Translation, app.ResolveService<IPropertyValidatorServiceLocator>(), app.Config);

            Assert.True(rules.Validate(Payment()).IsValid);
            // A null amount is reported with the same key as a zero or negative one.
            Assert.Equal("payment_amount_can_not_be_less_or_equal_to_zero", Error(rules.Validate(Payment(amount: null)), "InstructedAmount"));
            // Only the local currency passes: EUR is accepted and USD refused.
            Assert.Equal("payment_currency_code_must_be_equal_to_local_currency_code", Error(rules.Validate(Payment(currency: "USD")), "InstructedAmount"));
            Assert.Equal("payment_field_creditor_account_format_is_not_valid", Error(rules.Validate(Payment("12345")), "CreditorAccountAccountNumber"));
            // This account matches the valid default except for the last digit, so the format
            // holds and the account check fails.
            Assert.Equal("payment_field_creditor_account_is_not_valid", Error(rules.Validate(Payment("160000000001230042")), "CreditorAccountAccountNumber"));
            // 97 is accepted and 970 is not, so the model is checked against a range, not just
            // parsed.
            Assert.Equal("payment_model_is_not_in_valid_range", Error(rules.Validate(Payment(model: "970")), "CreditorReferenceModel"));
        }

        [Fact]
        public void TransferAndExchangeRulesRequireAnAmountAboveZero()
        {
            var app = this.fixture.App;
            var transfer = new BalanceTransferBasicValidate(app.Translation, app.ResolveService<IIsSmallerOrEqualThanDefinedValueValidator>());
            BalanceTransferTransferObject Transfer(decimal? amount) => new BalanceTransferTransferObject { InstructedAmount = new Currency { Amount = amount, Code = "EUR" } };
            // 0.01 is the smallest positive cent and passes; 0 fails with the same key the
            // standard payment uses.
            Assert.True(transfer.Validate(Transfer(0.01m)).IsValid);
            Assert.Equal("payment_amount_can_not_be_less_or_equal_to_zero", Error(transfer.Validate(Transfer(0)), "InstructedAmount"));
            Assert.False(transfer.Validate(Transfer(null)).IsValid);

            var exchange = new CurrencyExchangeValidate(app.Translation, app.ResolveService<IPropertyValidatorServiceLocator>());
            var order = new CurrencyExchangePurchaseTransferObject { InstructedAmount = new Currency { Amount = 100, Code = "USD" } };
            Assert.True(exchange.Validate(order).IsValid);
            // The same order is changed between checks, so only the amount differs.
            order.InstructedAmount.Amount = -5;
            Assert.Equal("payment_currency_exchange_amount_can_not_be_less_or_equal_to_zero", Error(exchange.Validate(order), "InstructedAmount"));
            order.InstructedAmount.Amount = null;
            Assert.False(exchange.Validate(order).IsValid);
        }

        [Fact]
        public async Task StandardPaymentBecomesTheCreditTransferTheApiTakesAndBack()
        {
            var convert = new ConvertTransferObjectToApiClientModelService(this.fixture.App.ResolveService<IDebugService>());
            // The dashed account must come out as 18 digits: 160, 0000000012300 and 41 joined.
            var payment = Payment("160-0000000012300-41");
            payment.Urgent = true;

            var sent = await convert.ConvertObjectToObjectAsync<StandardPaymentTransferObject, CreditTransfer>(payment);
            Assert.Equal(("credit-transfer", "160000000001230041", "289", "97", 25m), (sent.Kind, sent.CreditorAccount, sent.PurposeCode, sent.CreditorReferenceModel, sent.InstructedAmount.Amount));
            // Urgent maps to the RTGS urgency, and with no reservation asked for, the funds
            // reservation is none.
            Assert.Equal(("RTGS", "none", "pp30"), (sent.Urgency, sent.FundsReservation, sent.InstrumentCode));

            // A saved template comes back with the API's values turned into the form's.
            sent.FundsReservation = "immediate";
            var back = await convert.ConvertObjectToObjectAsync<CreditTransfer, StandardPaymentTransferObject>(sent, null, true);
            // The immediate reservation turns back into ReserveFunds true, and the account keeps
            // its digits-only form.
            Assert.Equal(("160000000001230041", "289", true, true), (back.CreditorAccount.AccountNumber, back.PurposeCode.Code, back.Urgent, back.ReserveFunds));
        }
    }
}
