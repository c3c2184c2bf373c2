/*
 * Drives whole payment journeys through the app on a Phone and asserts on the text the phone
 * prints for each screen. PaymentFlow holds the steps every journey shares: reaching a row of the
 * payments menu, walking continue, confirmation and confirm, and reading back a file the host
 * reports saving. Each test chains these with raw Do commands in the order the screens appear. It
 * waits with ShowWhen after every step that changes the page, so the next command acts on the page
 * it expects. Later steps in a test read balances, templates and transfer lists that its earlier
 * steps changed.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace BelneTo.DEM.Tests
{
    /// <summary>
    /// Payments through the real App on the host, against the bank's stand-in: each class has a
    /// bank of its own, so the balances the tests read are the seed's less what the test paid.
    /// </summary>
    internal static class PaymentFlow
    {
        /// <summary>
        /// Upper bound handed to every ShowWhen in these payment tests; screens that wait on the
        /// bank, such as the post-transaction page, must appear within 30 s.
        /// </summary>
        public static readonly TimeSpan Wait = TimeSpan.FromSeconds(30);

        /// <summary>
        /// Logs in and opens the payment kind or list at that row of the payments menu; the screen
        /// once it shows the text.
        /// </summary>
        public static string Open(Phone phone, int item, string text)
        {
            // Login comes first because the side menu's Payments entry is used from a logged-in
            // session. The item is the row's position in the payments menu: the tests use 1 for
            // the standard payment, 2 for own account, 3 for person-to-person, 4 for scan, 5 for
            // top-up, 6 for cross-border and 7 for the transfer list.
            phone.LogIn();
            OpenRow(phone, item);
            // Returns the screen text once the marker appears, so callers can assert on the opened
            // page without a second wait.
            return phone.ShowWhen(text, Wait);
        }

        /// <summary>Opens the payments menu from the side menu and taps its row.</summary>
        public static void OpenRow(Phone phone, int item)
        {
            phone.OpenFromMenu("Payments");
            // Waits for the submenu page before tapping, so the item command hits the submenu's
            // list rather than whatever page was showing.
            phone.ShowWhen("== PaymentSubMenuPage", Wait);
            phone.Do("item " + item);
        }

        /// <summary>Continue, then the confirmation page with the fee, then confirm: the post-transaction page.</summary>
        public static (string Confirmation, string Done) Confirm(Phone phone)
        {
            phone.Do("tap CONTINUE");
            // The confirmation page's text is kept because it carries the fee, and CONFIRM is only
            // tapped once that page is on screen.
            string confirmation = phone.ShowWhen("== PaymentConfirmationPage", Wait);
            phone.Do("tap CONFIRM");
            return (confirmation, phone.ShowWhen("== PostTransactionPage", Wait));
        }

        /// <summary>The bytes of the file the host's note names as saved.</summary>
        public static string SavedFile(string output)
        {
            // First throws if no output line carries the saved-file note, which fails the test
            // when nothing was saved; Trim drops a trailing carriage return or spaces from the
            // path.
            string line = output.Split('\n').First(l => l.StartsWith("* saved file "));
            // Latin-1 maps each byte to exactly one character, so binary PDF content becomes a
            // string that Contains can search for literal text such as "(Amount: 120.00 EUR)".
            return Encoding.Latin1.GetString(File.ReadAllBytes(line.Substring("* saved file ".Length).Trim()));
        }
    }

    /// <summary>
    /// xUnit runs the classes of one named collection one after another, so only one Phone is
    /// driven at a time; IClassFixture gives the class a single BankServerFixture shared by its
    /// tests.
    /// </summary>
    [Collection("Phone")]
    public class StandardPaymentJobTests : IClassFixture<BankServerFixture>
    {
        /// <summary>
        /// One long journey in which each step depends on what the previous one left behind, such
        /// as the saved template and the reduced balance.
        /// </summary>
        [Fact]
        public void ATypedPaymentIsConfirmedWithItsFeeSavedAsATemplateThatFillsTheNextPaymentAndItsReceiptBalanceAndTransactionShow()
        {
            using var phone = new Phone();
            PaymentFlow.Open(phone, 1, "== StandardPaymentInitiatePage");
            phone.Do("type Creditor name Lindenfeld Power Co.");
            phone.Do("type Creditor account ZZ39160000000000012395");
            phone.Do("type Amount 120.00");
            // CONTINUE is tapped before the purpose code and description are filled in, so the
            // alert must list both missing fields at once.
            phone.Do("tap CONTINUE");
            string missing = phone.ShowWhen("alert:", PaymentFlow.Wait);
            Assert.Contains("label: The purpose code is mandatory.", missing);
            Assert.Contains("label: The payment description is mandatory.", missing);
            phone.Do("answer OK");

            phone.Do("type Purpose code 221 - Payment for services");
            phone.Do("type Payment description Electricity December");
            var (confirmation, done) = PaymentFlow.Confirm(phone);
            Assert.Contains("Creditor account number | ZZ39160000000000012395", confirmation);
            Assert.Contains("Amount | EUR 120.00", confirmation);
            // The fee on this 120.00 payment is 0.50; the receipt and the dashboard below repeat
            // that figure.
            Assert.Contains("Fee | EUR 0.50", confirmation);
            Assert.Contains("label: Payment successful", done);

            // The prompt asks for the template's name, and that name is what the creditor picker
            // lists in the next payment.
            phone.Do("tap Save as template");
            phone.ShowWhen("prompt:", PaymentFlow.Wait);
            phone.Do("answer Power bill");
            Assert.Contains("The template was saved.", phone.ShowWhen("alert:", PaymentFlow.Wait));
            phone.Do("answer OK");

            phone.Do("tap SHOW MORE OPTIONS");
            // The download's command output names the saved file, whose PDF text is then searched
            // for the amount and the fee.
            string receipt = PaymentFlow.SavedFile(phone.Do("tap Download transfer receipt"));
            Assert.StartsWith("%PDF-", receipt);
            Assert.Contains("(Amount: 120.00 EUR)", receipt);
            Assert.Contains("(Fee: 0.50 EUR)", receipt);

            phone.Do("tap See transfer list");
            string transfers = phone.ShowWhen("ZZ39160000000000012395", PaymentFlow.Wait);
            Assert.Contains("ZZ39160000000000012395 | 120.00 | executed", transfers);

            // OpenRow rather than Open, because the session is still logged in.
            PaymentFlow.OpenRow(phone, 1);
            phone.ShowWhen("== StandardPaymentInitiatePage", PaymentFlow.Wait);
            phone.Do("tap Creditor name");
            string picker = phone.ShowWhen("Power bill", PaymentFlow.Wait);
            // Picker rows read like "3. Power bill"; the text before the first dot is the row
            // number handed to item, here "3".
            phone.Do("item " + picker.Split('\n').First(l => l.Contains("Power bill")).Trim().Split('.')[0]);
            string filled = phone.ShowWhen("Lindenfeld Power Co.", PaymentFlow.Wait);
            // Picking the template fills account, amount and purpose code from the first payment,
            // each shown as its quoted value before the field's placeholder.
            Assert.Contains("\"ZZ39160000000000012395\" (placeholder: Creditor account)", filled);
            Assert.Contains("\"120.00\" (placeholder: Amount)", filled);
            Assert.Contains("\"221 - Payment for services\" (placeholder: Purpose code)", filled);

            // Logging out and back in reloads the dashboard, which is waited on until the fee's
            // transaction is listed.
            phone.OpenFromMenu("Log out");
            phone.ShowWhen("== StartPage", PaymentFlow.Wait);
            phone.LogIn();
            string dashboard = phone.ShowWhen("Fee: Electricity December", PaymentFlow.Wait);
            // 2330.25 equals the 2,450.75 balance the own-account test reads in its fresh bank,
            // less the 120.00 paid and the 0.50 fee; the account label and its balance must be
            // adjacent lines.
            Assert.Contains("label: 100000000000000101 (tap)\nlabel: 2330.25 (tap)", dashboard);
            Assert.Contains("1. Electricity December (tap)", dashboard);
            // The fee is booked as a transaction of its own, named after the payment's description
            // and listed after the payment.
            Assert.Contains("2. Fee: Electricity December (tap)", dashboard);
        }
    }

    [Collection("Phone")]
    public class OwnAccountAndPersonToPersonJobTests : IClassFixture<BankServerFixture>
    {
        /// <summary>
        /// A refused amount, an accepted own-account transfer and a person-to-person payment run in
        /// one session against the same bank.
        /// </summary>
        [Fact]
        public void AnOwnAccountTransferAboveTheBalanceIsRefusedThenMadeAndAPaymentToAContactNeedsItsRecipient()
        {
            using var phone = new Phone();
            // Row 2 opens the own-account transfer form, which is waited on by the target account
            // it shows as a tappable label.
            string form = PaymentFlow.Open(phone, 2, "100000000000000303");
            Assert.Contains("label: 100000000000000303 (tap)", form);
            phone.Do("type Amount 5000");
            phone.Do("tap CONTINUE");
            string refused = phone.ShowWhen("alert:", PaymentFlow.Wait);
            // The refusal quotes the balance and the amount plus fee; own-account transfers carry
            // a 0.00 fee, so the sum shown is just the 5,000.00 typed.
            Assert.Contains("The available balance (2,450.75 EUR) does not cover the amount and the fee (5,000.00 EUR).", refused);
            phone.Do("answer OK");

            // The form stays open after the alert, so only the amount is typed again before
            // confirming.
            phone.Do("type Amount 40.00");
            var (confirmation, done) = PaymentFlow.Confirm(phone);
            Assert.Contains("Creditor account number | 100000000000000303", confirmation);
            Assert.Contains("Fee | EUR 0.00", confirmation);
            Assert.Contains("The balance transfer was made.", done);

            PaymentFlow.OpenRow(phone, 3);
            phone.ShowWhen("== P2PPaymentInitiatePage", PaymentFlow.Wait);
            phone.Do("type Amount 15.00");
            phone.Do("tap CONTINUE");
            // CONTINUE without a beneficiary is refused before any contact has been picked.
            Assert.Contains("label: The beneficiary phone or e-mail is mandatory.", phone.ShowWhen("alert:", PaymentFlow.Wait));
            phone.Do("answer OK");
            // S opens the contacts page; item 1 fills the beneficiary field, which is waited on by
            // its quoted value.
            phone.Do("tap S");
            phone.ShowWhen("== P2PPaymentContactsPage", PaymentFlow.Wait);
            phone.Do("item 1");
            phone.ShowWhen("\"+381641234567\"", PaymentFlow.Wait);
            phone.Do("type Message Lunch");
            (confirmation, done) = PaymentFlow.Confirm(phone);
            Assert.Contains("Beneficiary phone or e-mail | +381641234567", confirmation);
            // Unlike the own-account transfer, this payment carries a 0.20 fee on 15.00.
            Assert.Contains("Fee | EUR 0.20", confirmation);
            Assert.Contains("The person-to-person payment was made.", done);

            phone.Do("tap See transfer list");
            // The transfer list names the contact rather than showing the number that was paid.
            string transfers = phone.ShowWhen("Ana Petrovic", PaymentFlow.Wait);
            Assert.Contains("Ana Petrovic | 15.00 | executed", transfers);
        }
    }

    [Collection("Phone")]
    public class ScanTopUpAndCrossBorderJobTests : IClassFixture<BankServerFixture>
    {
        [Fact]
        public void AScannedCodeATopUpAndAPaymentAbroadEachReachTheirPostTransactionPageWithTheirFees()
        {
            using var phone = new Phone();
            // Row 4 opens the camera, and the scan command then feeds the code's text as if the
            // camera had read it.
            PaymentFlow.Open(phone, 4, "camera: open");
            phone.Do("scan R:160000000000067884|N:Birch Lane Housing|I:EUR45.50|SF:289|S:Parking December|RO:97123");
            // The code's fields fill the payment form, including a purpose code shown together
            // with its description.
            string scanned = phone.ShowWhen("Birch Lane Housing", PaymentFlow.Wait);
            Assert.Contains("\"289 - Other transactions\" (placeholder: Purpose code)", scanned);
            var (confirmation, done) = PaymentFlow.Confirm(phone);
            Assert.Contains("Amount | EUR 45.50", confirmation);
            // This scanned payment's fee is 5.50 on 45.50, against the 0.50 a typed 120.00 payment
            // paid in the standard payment test.
            Assert.Contains("Fee | EUR 5.50", confirmation);
            Assert.Contains("label: Payment successful", done);

            PaymentFlow.OpenRow(phone, 5);
            phone.ShowWhen("== TopUpPaymentInitiatePage", PaymentFlow.Wait);
            phone.Do("tap Operator code");
            phone.ShowWhen("action sheet:", PaymentFlow.Wait);
            // The operator is picked from an action sheet, and its code is put before the typed
            // number, so 064 and 1234567 show as 0641234567 on confirmation.
            phone.Do("answer 064");
            phone.Do("type Phone number 1234567");
            phone.Do("type Amount 10.00");
            (confirmation, done) = PaymentFlow.Confirm(phone);
            Assert.Contains("Phone number | 0641234567", confirmation);
            Assert.Contains("Fee | EUR 0.00", confirmation);
            Assert.Contains("The top-up was made.", done);

            // Home after a payment is the logged-in user's dashboard, not the pre-login start.
            phone.Do("tap GO TO HOME PAGE");
            Assert.Contains("== DashboardPage", phone.ShowWhen("== DashboardPage", PaymentFlow.Wait));
            // The cross-border form is reached from the dashboard that the previous step returned
            // to.
            PaymentFlow.OpenRow(phone, 6);
            phone.ShowWhen("== CrossBorderPaymentInitiatePage", PaymentFlow.Wait);
            phone.Do("type Creditor name Alpine Tools AG");
            phone.Do("type Creditor account CH9300762011623852957");
            phone.Do("type Street Bahnhofstrasse 1");
            phone.Do("type City Zurich");
            phone.Do("type Country Switzerland");
            phone.Do("type Creditor bank Zurich Cantonal Bank");
            phone.Do("type Creditor bank SWIFT code ZKBKCHZZ");
            phone.Do("type Creditor bank address Bahnhofstrasse 9, Zurich");
            phone.Do("type Amount 900.00");
            phone.Do("type Purpose code 112 - Import of goods");
            phone.Do("type Payment description Invoice 4471");
            // More than the account holds: the bank's refusal shows and the form stays.
            phone.Do("tap CONTINUE");
            // 900.00 plus the 10.00 fee gives the 910.00 USD the bank refuses; this payment runs
            // in USD, not in the EUR of the domestic ones.
            Assert.Contains("does not cover the amount and the fee (910.00 USD)", phone.ShowWhen("alert:", PaymentFlow.Wait));
            phone.Do("answer OK");
            // A fixed one-second pause is used instead of a wait, because the check is that the
            // page did not change, and show reads the screen as it is.
            phone.Do("wait 1");
            Assert.Contains("== CrossBorderPaymentInitiatePage", phone.Do("show"));
            phone.Do("type Amount 200.00");
            (confirmation, done) = PaymentFlow.Confirm(phone);
            Assert.Contains("Amount | USD 200.00", confirmation);
            // The fee stays 10.00 at 200.00, the same 10.00 the refused 900.00 attempt added.
            Assert.Contains("Fee | USD 10.00", confirmation);
            Assert.Contains("The cross-border payment was made.", done);

            phone.Do("tap See transfer list");
            string transfers = phone.ShowWhen("CH9300762011623852957", PaymentFlow.Wait);
            Assert.Contains("CH9300762011623852957 | 200.00 | executed", transfers);
        }
    }

    [Collection("Phone")]
    public class SigningJobTests : IClassFixture<BankServerFixture>
    {
        [Fact]
        public void ATransferWaitingForASignatureIsSignedWithTheTokenAndThenExecuted()
        {
            using var phone = new Phone();
            // Row 7 opens the transfer list, which is waited on until a transfer awaiting
            // authorization is listed.
            string list = PaymentFlow.Open(phone, 7, "authorization-pending");
            // Row 2 of the list is the 60.00 transfer awaiting a signature, which item 2 then
            // opens.
            Assert.Contains("2. 13 | Dec | 100000000000000303 | 60.00 | authorization-pending", list);
            phone.Do("item 2");
            phone.ShowWhen("TR0904", PaymentFlow.Wait);
            phone.Do("tap Authorize");
            phone.ShowWhen("== AuthorizeDialogPage", PaymentFlow.Wait);
            // The token typed to sign is the same four-digit code used at login.
            phone.Do("type ctrlEntryNumber 2222");
            phone.Do("tap Confirm");
            phone.ShowWhen("== TransferDetailsPage", PaymentFlow.Wait);

            // Reopening the list reloads it, so the same 60.00 transfer now reads executed.
            PaymentFlow.OpenRow(phone, 7);
            Assert.Contains("100000000000000303 | 60.00 | executed", phone.ShowWhen("60.00 | executed", PaymentFlow.Wait));
            phone.OpenFromMenu("Home");
            // The dashboard is checked for its first transaction row after the signed transfer
            // ran.
            Assert.Contains("1. Savings December (tap)", phone.ShowWhen("Savings December", PaymentFlow.Wait));
        }
    }

    [Collection("Phone")]
    public class TransfersJobTests : IClassFixture<BankServerFixture>
    {
        [Fact]
        public void TransfersAreExportedFilteredByAmountAndKindAndAPendingOneIsCanceledFromItsDetails()
        {
            using var phone = new Phone();
            // Waits for the 64.20 row, which lies outside the 100 to 500 range filtered below, so
            // its later absence proves the filter works.
            string list = PaymentFlow.Open(phone, 7, "64.20");
            Assert.Contains("160000000000067890 | 450.00 | pending", list);

            string export = PaymentFlow.SavedFile(phone.Do("tap Export to PDF"));
            Assert.StartsWith("%PDF-", export);
            // Export rows hold the transfer id, kind and status separated by two spaces.
            Assert.Contains("TR0902  credit-transfer  pending", export);

            phone.Do("tap Filter");
            phone.ShowWhen("== TransferFilterPage", PaymentFlow.Wait);
            phone.Do("type Amount from 100");
            phone.Do("type Amount to 500");
            phone.Do("tap APPLY");
            // The first wait reaches the list page, and the second waits for the 450.00 row before
            // the checks.
            string filtered = phone.ShowWhen("== TransfersPage", PaymentFlow.Wait);
            filtered = phone.ShowWhen("450.00", PaymentFlow.Wait);
            Assert.Contains("160000000000067890 | 450.00 | pending", filtered);
            Assert.DoesNotContain("64.20", filtered);

            // With the filter on, item 1 is the 450.00 pending transfer, TR0902.
            phone.Do("item 1");
            string details = phone.ShowWhen("== TransferDetailsPage", PaymentFlow.Wait);
            Assert.Contains("TR0902", details);
            phone.Do("tap Cancel transfer");
            // The first alert asks for confirmation; the second, after OK, reports that the
            // cancellation was sent.
            phone.ShowWhen("alert:", PaymentFlow.Wait);
            phone.Do("answer OK");
            Assert.Contains("The cancellation was sent.", phone.ShowWhen("alert:", PaymentFlow.Wait));
            phone.Do("answer OK");
            phone.Do("back");

            // The same amount range combined with the Standard payment kind leaves no rows, so the
            // list is waited on by its empty-list text.
            phone.Do("tap Filter");
            Assert.Contains("Person-to-person payment", phone.ShowWhen("== TransferFilterPage", PaymentFlow.Wait));
            phone.Do("type Amount from 100");
            phone.Do("type Amount to 500");
            phone.Do("tap Standard payment");
            phone.Do("tap APPLY");
            phone.ShowWhen("== TransfersPage", PaymentFlow.Wait);
            Assert.DoesNotContain("450.00", phone.ShowWhen("There are no transfers.", PaymentFlow.Wait));

            // Closing the filter lists every transfer again, and the 450.00 one now shows
            // canceled.
            phone.Do("tap CLOSE FILTER");
            Assert.Contains("160000000000067890 | 450.00 | canceled", phone.ShowWhen("canceled", PaymentFlow.Wait));
        }
    }
}
