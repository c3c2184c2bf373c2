/*
 * End-to-end tests that drive the app on a Phone against the bank server from BankServerFixture.
 * They cover the exchange-rate lists, and selling, buying and converting currency from
 * confirmation through to the new balances. Expected amounts are not hard-coded; they are worked
 * out from the ExchangeSeed constants with two-decimal rounding and matched against the screen
 * text that Phone returns after each step. Every class takes the bank fixture and belongs to the
 * Phone collection, so xUnit runs them one after another.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

namespace BelneTo.DEM.Tests
{
    /// <summary>
    /// The rates of the bank stand-in's seed: the cash list and the forex list in force, the
    /// retail user's balances and the exchange fee (a share of the debited amount).
    /// </summary>
    internal static class ExchangeSeed
    {
        /// <summary>
        /// Rates and fee rate used to work out the expected amounts; UsdBuy and UsdSell are also
        /// the first and last columns of the forex USD row checked below.
        /// </summary>
        public const decimal UsdBuy = 0.9468m, UsdSell = 0.9562m, ChfSell = 1.0701m, FeeRate = 0.001m;
        /// <summary>
        /// Starting balances of the EUR, USD and CHF accounts.
        /// </summary>
        public const decimal Eur = 2450.75m, Usd = 830m, Chf = 400m;

        /// <summary>
        /// Rounds to two decimals with halves away from zero: 0.04781 becomes 0.05, and 0.005
        /// becomes 0.01 where banker's rounding would give 0.00.
        /// </summary>
        public static decimal Round(decimal amount) => Math.Round(amount, 2, MidpointRounding.AwayFromZero);

        /// <summary>
        /// Invariant N2 adds a thousands comma, so 2545.43 is written 2,545.43, matching the screen
        /// text.
        /// </summary>
        public static string Text(decimal amount) => amount.ToString("N2", CultureInfo.InvariantCulture);

        /// <summary>Logs out and in again, so the session loads the accounts anew.</summary>
        public static string LogInAgain(Phone phone)
        {
            phone.OpenFromMenu("Log out");
            return phone.LogIn();
        }

        /// <summary>
        /// Waits for Currency exchange before tapping, so the Payments list has loaded; it returns
        /// the screen text once the currency entry is shown.
        /// </summary>
        public static string OpenPayment(Phone phone, string name)
        {
            phone.OpenFromMenu("Payments");
            phone.ShowWhen("Currency exchange", TimeSpan.FromSeconds(20));
            phone.Do("tap " + name);
            return phone.ShowWhen("entryCurrency", TimeSpan.FromSeconds(30));
        }
    }

    [Collection("Phone")]
    public class RatesExchangeJobTests : IClassFixture<BankServerFixture>
    {
        /// <summary>
        /// Taking the fixture as a parameter is what makes xUnit create it for this class.
        /// </summary>
        public RatesExchangeJobTests(BankServerFixture bank)
        {
        }

        [Fact]
        public void LoggedOutTheRatesPageListsTheCashRatesAndLoggedInTheWidgetAndThePageTheForexRatesOfTheDay()
        {
            using var phone = new Phone();
            // The app starts logged out on the start page.
            phone.ShowWhen("== StartPage", TimeSpan.FromSeconds(30));
            phone.OpenFromMenu("Exchange rates");
            string cash = phone.ShowWhen("USD |", TimeSpan.FromSeconds(30));
            Assert.Contains("label: Middle rate", cash);
            // Logged out, the page shows the cash list with a middle-rate column.
            Assert.Contains("1. USD | 0.9053 | 0.9238 | 0.9423", cash);
            Assert.Contains("2. CHF | 1.0066 | 1.0271 | 1.0476", cash);

            phone.OpenFromMenu("Login");
            phone.EnterPin("2222");
            string dashboard = phone.ShowWhen("USD |", TimeSpan.FromSeconds(40));
            // After login the dashboard widget shows the forex USD row, from UsdBuy to UsdSell.
            Assert.Contains("USD | 0.9468 | 0.9515 | 0.9562", dashboard);

            phone.OpenFromMenu("Exchange rates");
            string forex = phone.ShowWhen("USD |", TimeSpan.FromSeconds(30));
            Assert.Contains("== ExchangeRatesPage", forex);
            Assert.Contains("1. USD | 0.9468 | 0.9515 | 0.9562", forex);
            Assert.Contains("3. GBP | 1.1975 | 1.2035 | 1.2095", forex);
        }
    }

    [Collection("Phone")]
    public class SellExchangeJobTests : IClassFixture<BankServerFixture>
    {
        public SellExchangeJobTests(BankServerFixture bank)
        {
        }

        [Fact]
        public void Selling100UsdGoesFromOfferToExecutionMovesBothBalancesAndShowsTheOrderFilteredByDate()
        {
            // Selling 100 USD at the buy rate gives 94.68 EUR; the fee is 0.10 USD, a share of the
            // dollars debited.
            decimal local = ExchangeSeed.Round(100 * ExchangeSeed.UsdBuy), fee = ExchangeSeed.Round(100 * ExchangeSeed.FeeRate);
            using var phone = new Phone();
            phone.LogIn();
            string sell = ExchangeSeed.OpenPayment(phone, "Sell foreign currency");
            // The USD account still shows its seeded 830.00.
            Assert.Contains("label: USD 830.00 (tap)", sell);

            // Continuing with no amount must raise the zero-amount alert, which is dismissed with
            // OK.
            phone.Do("tap CONTINUE");
            string zero = phone.ShowWhen("alert:", TimeSpan.FromSeconds(20));
            Assert.Contains("label: The exchange amount must be greater than zero.", zero);
            phone.Do("answer OK");

            phone.Do("type Amount 100");
            phone.Do("tap CONTINUE");
            string offer = phone.ShowWhen("== PaymentConfirmationPage", TimeSpan.FromSeconds(30));
            Assert.Contains("Amount to sell | USD 100.00", offer);
            Assert.Contains("Amount in local currency | EUR " + ExchangeSeed.Text(local), offer);
            Assert.Contains("Fee | USD " + ExchangeSeed.Text(fee), offer);
            phone.Do("tap CONFIRM");
            Assert.Contains("label: Payment successful", phone.ShowWhen("== PostTransactionPage", TimeSpan.FromSeconds(30)));

            phone.Do("tap See exchange list");
            string orders = phone.ShowWhen("executed", TimeSpan.FromSeconds(30));
            // The order row shows 100.00 and then 94.68 after its number.
            Assert.Contains("1. 100000000000000101 | 100.00 " + ExchangeSeed.Text(local), orders);
            phone.Do("tap Filter");
            phone.ShowWhen("== CurrencyExchangeOrdersFilterPage", TimeSpan.FromSeconds(20));
            phone.Do("tap entryDate");
            // The date picker is answered with today's date in ISO form.
            phone.Do("answer " + DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            phone.Do("tap APPLY");
            string filtered = phone.ShowWhen("CLOSE FILTER", TimeSpan.FromSeconds(30));
            Assert.Contains("1. 100000000000000101 | 100.00 " + ExchangeSeed.Text(local), filtered);
            // No entry showing 92.38 survives the date filter.
            Assert.DoesNotContain("92.38", filtered);
            phone.Do("item 1");
            string details = phone.ShowWhen("== CurrencyExchangeOrdersDetailsPage", TimeSpan.FromSeconds(20));
            Assert.Contains("Debited account | 100000000000000202", details);
            Assert.Contains("Credited amount | " + ExchangeSeed.Text(local), details);

            // Logging in again reloads the balances; the dashboard then lists an Exchange USD to
            // EUR entry.
            ExchangeSeed.LogInAgain(phone);
            Assert.Contains("Exchange USD to EUR (tap) |", phone.ShowWhen("Exchange USD to EUR", TimeSpan.FromSeconds(20)));
            sell = ExchangeSeed.OpenPayment(phone, "Sell foreign currency");
            // Dollars fall by the amount plus the fee, 830 - 100 - 0.10 = 729.90, and euros rise
            // by 94.68 to 2,545.43.
            Assert.Contains("label: USD " + ExchangeSeed.Text(ExchangeSeed.Usd - 100 - fee) + " (tap)", sell);
            Assert.Contains("label: EUR " + ExchangeSeed.Text(ExchangeSeed.Eur + local) + " (tap)", sell);
        }
    }

    [Collection("Phone")]
    public class BuyExchangeJobTests : IClassFixture<BankServerFixture>
    {
        public BuyExchangeJobTests(BankServerFixture bank)
        {
        }

        [Fact]
        public void Buying50UsdFromTheRatesWidgetDebitsTheLocalAccountAtTheSellRateAndCreditsTheDollars()
        {
            // Buying 50 USD at the sell rate costs 47.81 EUR; the fee is taken in EUR on that sum,
            // and Round(0.04781) = 0.05.
            decimal local = ExchangeSeed.Round(50 * ExchangeSeed.UsdSell), fee = ExchangeSeed.Round(local * ExchangeSeed.FeeRate);
            using var phone = new Phone();
            phone.LogIn();
            phone.ShowWhen("USD |", TimeSpan.FromSeconds(30));
            // The widget's link opens the purchase page with USD already set.
            phone.Do("tap See all rates");
            string buy = phone.ShowWhen("entryCurrency", TimeSpan.FromSeconds(30));
            Assert.Contains("== CurrencyExchangePurchasePage", buy);
            Assert.Contains("entry ctrlEntryAmount/entryCurrency: \"USD\"", buy);

            phone.Do("type Amount 50");
            phone.Do("tap CONTINUE");
            string offer = phone.ShowWhen("== PaymentConfirmationPage", TimeSpan.FromSeconds(30));
            Assert.Contains("Amount to buy | USD 50.00", offer);
            Assert.Contains("Amount in local currency | EUR " + ExchangeSeed.Text(local), offer);
            Assert.Contains("Fee | EUR " + ExchangeSeed.Text(fee), offer);
            phone.Do("tap CONFIRM");
            Assert.Contains("label: Payment successful", phone.ShowWhen("== PostTransactionPage", TimeSpan.FromSeconds(30)));

            ExchangeSeed.LogInAgain(phone);
            buy = ExchangeSeed.OpenPayment(phone, "Buy foreign currency");
            // Euros fall to 2450.75 - 47.81 - 0.05 = 2,402.89, and dollars rise to 880.00.
            Assert.Contains("label: EUR " + ExchangeSeed.Text(ExchangeSeed.Eur - local - fee) + " (tap)", buy);
            Assert.Contains("label: USD " + ExchangeSeed.Text(ExchangeSeed.Usd + 50) + " (tap)", buy);
        }
    }

    [Collection("Phone")]
    public class ConversionExchangeJobTests : IClassFixture<BankServerFixture>
    {
        public ConversionExchangeJobTests(BankServerFixture bank)
        {
        }

        [Fact]
        public void Converting50ChfFromTheDollarAccountPaysTheCrossRateAndTheOrdersListExportsAPdf()
        {
            // The cross rate is the CHF sell rate over the USD buy rate: 50 × 1.0701 / 0.9468 =
            // 56.511…, rounded to 56.51 USD, with a fee of Round(0.05651) = 0.06 USD.
            decimal dollars = ExchangeSeed.Round(50 * ExchangeSeed.ChfSell / ExchangeSeed.UsdBuy), fee = ExchangeSeed.Round(dollars * ExchangeSeed.FeeRate);
            using var phone = new Phone();
            phone.LogIn();
            string convert = ExchangeSeed.OpenPayment(phone, "Currency conversion");
            // The conversion page preselects CHF, whose account holds 400.00.
            Assert.Contains("label: CHF 400.00 (tap)", convert);
            Assert.Contains("entry ctrlEntryAmount/entryCurrency: \"CHF\"", convert);

            phone.Do("type Amount 50");
            phone.Do("tap CONTINUE");
            string offer = phone.ShowWhen("== PaymentConfirmationPage", TimeSpan.FromSeconds(30));
            Assert.Contains("Amount to convert | CHF 50.00", offer);
            Assert.Contains("Fee | USD " + ExchangeSeed.Text(fee), offer);
            phone.Do("tap CONFIRM");
            Assert.Contains("label: Payment successful", phone.ShowWhen("== PostTransactionPage", TimeSpan.FromSeconds(30)));

            ExchangeSeed.LogInAgain(phone);
            convert = ExchangeSeed.OpenPayment(phone, "Currency conversion");
            // USD falls to 830 - 56.51 - 0.06 = 773.43, and CHF rises to 450.00.
            Assert.Contains("label: USD " + ExchangeSeed.Text(ExchangeSeed.Usd - dollars - fee) + " (tap)", convert);
            Assert.Contains("label: CHF " + ExchangeSeed.Text(ExchangeSeed.Chf + 50) + " (tap)", convert);

            phone.OpenFromMenu("Payments");
            phone.ShowWhen("Currency exchange orders", TimeSpan.FromSeconds(20));
            phone.Do("tap Currency exchange orders");
            // The order row shows the dollars debited, then the 50.00 CHF credited.
            Assert.Contains("1. 100000000000000404 | " + ExchangeSeed.Text(dollars) + " 50.00", phone.ShowWhen("executed", TimeSpan.FromSeconds(30)));
            // Do returns the step's output, which names the exported file on a line starting with
            // "* saved file".
            string export = phone.Do("tap Export to PDF");
            string saved = export.Split('\n').First(l => l.StartsWith("* saved file ")).Substring("* saved file ".Length).Trim();
            Assert.EndsWith("Currency-Exchange-Orders.pdf", saved);
            // The file on disk must begin with the PDF header.
            Assert.StartsWith("%PDF", File.ReadAllText(saved));
        }
    }
}
