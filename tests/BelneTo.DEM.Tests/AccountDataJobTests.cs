/*
 * End-to-end tests that drive a Phone through text commands such as tap, type, answer, item and
 * pick, and assert on the screen text that Do and ShowWhen return. Every class sits in the Phone
 * collection, so xUnit runs them one after another, and each class gets its own BankServerFixture
 * through IClassFixture. Helpers log in, navigate to a start page and hand the Phone to the
 * caller, who must dispose it. Expected texts rest on the fixture's seeded data, and steps such as
 * renaming, saving limits or blocking change it, so later asserts in a test depend on earlier
 * steps.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

namespace BelneTo.DEM.Tests
{
    /// <summary>
    /// The retail user's accounts: the side menu's account list, their details and the loan.
    /// </summary>
    [Collection("Phone")]
    public class AccountJobTests : IClassFixture<BankServerFixture>
    {
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(30);

        [Fact]
        public void TheAccountsAreBrowsedAndRenamedAndTheLoanShowsItsNextInstallmentWhichPayOpensAsATransfer()
        {
            using var phone = new Phone();
            phone.LogIn();
            phone.OpenFromMenu("Accounts");
            // Each account shows as a pair of labels, nickname then number; the list first shows
            // the everyday account and tap > moves on to the next one, here the dollar account.
            Assert.Contains("label: Everyday (tap)\nlabel: 100000000000000101", phone.ShowWhen("== AccountListPage", Wait));
            phone.Do("tap >");
            Assert.Contains("label: Dollars (tap)\nlabel: 100000000000000202", phone.Do("show"));

            phone.Do("tap Account details");
            phone.ShowWhen("button: [CHANGE NICKNAME]", Wait);
            // The rename runs through a New nickname field; the test waits for it before typing
            // and confirming.
            phone.Do("tap CHANGE NICKNAME");
            phone.ShowWhen("New nickname", Wait);
            phone.Do("type New nickname Travel money");
            phone.Do("tap Confirm");
            // The details page must show the new nickname along with the unchanged owner and the
            // 830.00 balance.
            string details = phone.ShowWhen("label: Travel money", Wait);
            Assert.Contains("label: Account owner\nlabel: Ana Novak", details);
            Assert.Contains("label: Available balance\nlabel: USD 830.00", details);
            phone.Do("back");
            // Back on the list the account carries its new name, so the rename outlasted the
            // details page.
            Assert.Contains("label: Travel money (tap)\nlabel: 100000000000000202", phone.ShowWhen("== AccountListPage", Wait));

            // Pages on with > at most six times until the car loan shows; if it never does, the
            // loop still stops and the Assert below fails.
            for (int i = 0; i < 6 && !phone.Do("show").Contains("label: Car loan"); i++)
                phone.Do("tap >");
            Assert.Contains("label: Car loan (tap)\nlabel: 100000000000000505", phone.Do("show"));
            phone.Do("tap Account details");
            // The loan of 15 March 2026 is repaid on the 15th of each month.
            var due = Enumerable.Range(1, 60).Select(i => new DateTime(2026, 3, 15).AddMonths(i)).Where(d => d > DateTime.Now).ToList();
            // due holds the 15th of each month from April 2026 to March 2031, 60 installments,
            // that still lie ahead: run on 20 May 2026, due[0] is 15.06.2026 and due.Count is 58.
            // On a 15th itself that day already counts as past, since d is midnight and Now is
            // later.
            string loan = phone.ShowWhen("label: Next installment\n", Wait);
            // The date is formatted with the invariant culture, so the test machine's locale does
            // not enter the expected text.
            Assert.Contains("label: Next installment date\nlabel: " + due[0].ToString("dd.MM.yyyy", CultureInfo.InvariantCulture), loan);
            Assert.Contains("label: Next installment\nlabel: EUR 234.80", loan);
            Assert.Contains("label: Remaining installments\nlabel: " + due.Count, loan);
            Assert.Contains("label: Account owner\nlabel: Ana Novak", loan);
            // Pay leads to a transfer whose target is the loan and whose amount is the
            // installment, 234.80.
            phone.Do("tap Pay");
            string transfer = phone.ShowWhen("== BalanceTransferInitiatePage", Wait);
            Assert.Contains("label: To account\nbutton: [<]\nlabel: Car loan (tap)", transfer);
            Assert.Contains("entry ctrlEntryAmount/entryNumber: \"234.80\" (placeholder: Amount)", transfer);
        }
    }

    /// <summary>
    /// The picture of the everyday account, picked from the gallery.
    /// </summary>
    [Collection("Phone")]
    public class AccountImageJobTests : IClassFixture<BankServerFixture>
    {
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(30);

        /// <summary>
        /// Logs in and stops on the account settings page, reached through the Card settings button
        /// of the account list; the caller disposes the returned phone.
        /// </summary>
        private static Phone OpenAccountSettings()
        {
            var phone = new Phone();
            phone.LogIn();
            phone.OpenFromMenu("Accounts");
            phone.ShowWhen("button: [Card settings]", Wait);
            phone.Do("tap Card settings");
            phone.ShowWhen("== AccountSettingsPage", Wait);
            return phone;
        }

        [Fact]
        public void APickedPhotoBecomesTheAccountsPictureWhichTheNextPhoneLoadsFromTheBank()
        {
            // A fresh name per run keeps a file left over from an earlier run out of the way.
            string photo = Path.Combine(Path.GetTempPath(), "belneto-account-" + Guid.NewGuid().ToString("N") + ".png");
            // Only the byte count of this image is checked: the screen describes a picture by its
            // size in bytes.
            byte[] bytes = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAMAAAADCAIAAADZSiLoAAAAEElEQVR4nGNQaDgAQQxYWAC0Hgxh0JyLPAAAAABJRU5ErkJggg==");
            File.WriteAllBytes(photo, bytes);
            try
            {
                using (Phone phone = OpenAccountSettings())
                {
                    // Before the change the account shows no picture, so the later text cannot
                    // come from earlier state.
                    Assert.DoesNotContain("image AccountPicture (picture of", phone.Do("show"));
                    // The file for the gallery pick is handed to the phone before the tap that
                    // opens the pick.
                    phone.Do("photo " + photo);
                    phone.Do("tap CHANGE IMAGE");
                    Assert.Contains("image AccountPicture (picture of " + bytes.Length + " bytes) (tap)", phone.ShowWhen(bytes.Length + " bytes", Wait));
                }
                // A second, newly logged-in phone must show the same size: the picture was loaded
                // back from the bank, not kept by the first phone.
                using (Phone next = OpenAccountSettings())
                {
                    Assert.Contains("image AccountPicture (picture of " + bytes.Length + " bytes) (tap)", next.ShowWhen(bytes.Length + " bytes", Wait));
                }
            }
            finally
            {
                // Removes the temp file also when an assertion has failed.
                File.Delete(photo);
            }
        }
    }

    /// <summary>
    /// The everyday account's transactions and statements, from the side menu's account list.
    /// </summary>
    [Collection("Phone")]
    public class TransactionJobTests : IClassFixture<BankServerFixture>
    {
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(30);

        /// <summary>
        /// Logs in and waits on the account list; the caller disposes the returned phone.
        /// </summary>
        private static Phone OpenAccounts()
        {
            var phone = new Phone();
            phone.LogIn();
            phone.OpenFromMenu("Accounts");
            phone.ShowWhen("button: [Account details]", Wait);
            return phone;
        }

        [Fact]
        public void TransactionsSortFilterAndOpenReadableDetailsWhoseReceiptPayeeAndRepeatWork()
        {
            using Phone phone = OpenAccounts();
            phone.Do("tap Transactions");
            // In the default order Ana Novak's transaction is fifth; waiting on that row means the
            // list has loaded.
            phone.ShowWhen("5. Ana Novak", Wait);
            phone.Do("tap Sort by amount");
            string sorted = phone.ShowWhen("1. Ana Novak", Wait);
            // Sorting by amount puts the largest size first whatever the sign: the 1,850.00
            // credit, then the -120.00 debit, with the -15.60 debit last.
            Assert.Contains("1. Ana Novak | 01.12.2026 | EUR 1,850.00\n  2. City Utilities | 05.12.2026 | - EUR 120.00", sorted);
            Assert.Contains("5. 100000000000000101 | 12.12.2026 | - EUR 15.60", sorted);

            phone.Do("tap Filter");
            phone.ShowWhen("== TransactionFilterPage", Wait);
            phone.Do("tap entryDate");
            phone.ShowWhen("prompt: From date", Wait);
            phone.Do("answer 2026-12-06");
            phone.Do("type From 40");
            // Tapping All and then Payment must leave Payment ticked, which the assert checks
            // before applying.
            phone.Do("tap All");
            phone.Do("tap Payment");
            Assert.Contains("checkbox: [x] Payment", phone.Do("show"));
            phone.Do("tap APPLY");
            string filtered = phone.ShowWhen("button: [CLOSE]", Wait);
            // From 6 December and from 40 upward: the 01.12 and 05.12 rows are too early and the
            // 12.12 row of 15.60 too small, leaving the 11.12 payment of 42.90 as the only row.
            Assert.Contains("1. 100000000000000101 | 11.12.2026 | - EUR 42.90", filtered);
            Assert.DoesNotContain("2. ", filtered);

            phone.Do("item 1");
            string details = phone.ShowWhen("Transaction number", Wait);
            Assert.Contains("Status | Booked", details);
            Assert.Contains("Booking date | 11.12.2026", details);
            Assert.Contains("Kind of transaction | Payment", details);
            Assert.Contains("Transaction number | T-101-0005", details);
            // The details list readable labels, and no raw key with the core_ prefix may appear.
            Assert.DoesNotContain("core_", details);
            phone.Do("back");

            phone.ShowWhen("button: [CLOSE]", Wait);
            // CLOSE drops the filter, so the City Utilities row shows again.
            phone.Do("tap CLOSE");
            phone.ShowWhen("City Utilities", Wait);
            phone.Do("tap City Utilities");
            phone.ShowWhen("button: [Repeat payment]", Wait);
            // The receipt file is named after the transaction number, T-101-0003 for the City
            // Utilities payment.
            string receipt = phone.Do("tap Download PDF");
            Assert.Contains("* opened file ", receipt);
            Assert.Contains("T-101-0003-Transaction.pdf", receipt);
            phone.Do("tap Save beneficiary");
            Assert.Contains("alert: Info - The beneficiary was saved.", phone.ShowWhen("alert:", Wait));
            phone.Do("answer OK");
            // Repeating fills a standard payment with the transaction's creditor, reference and
            // description, and the amount as 120.00 without the minus sign.
            phone.Do("tap Repeat payment");
            string payment = phone.ShowWhen("== StandardPaymentInitiatePage", Wait);
            Assert.Contains("\"City Utilities\" (placeholder: Creditor name)", payment);
            Assert.Contains("\"RF18 2026 11\" (placeholder: Reference)", payment);
            Assert.Contains("\"120.00\" (placeholder: Amount)", payment);
            Assert.Contains("\"Electricity November\" (placeholder: Payment description)", payment);

            // The beneficiary saved above must now be listed, with name, address and account, once
            // > moves past My templates.
            phone.OpenFromMenu("Payments");
            phone.ShowWhen("Templates and beneficiaries", Wait);
            phone.Do("tap Templates and beneficiaries");
            phone.ShowWhen("label: My templates", Wait);
            phone.Do("tap >");
            Assert.Contains("City Utilities | Market Square 1 | ZZ390000000000000777", phone.ShowWhen("City Utilities", Wait));
        }

        [Fact]
        public void TheAccountsStatementsAreListedAndOpenTheirPdf()
        {
            using Phone phone = OpenAccounts();
            phone.Do("tap Account details");
            phone.ShowWhen("toolbar: [Transactions] [Statements]", Wait);
            phone.Do("tap Statements");
            // Statements are listed newest first: row 1 dated 02.01.2026, row 2 dated 01.12.2025.
            string statements = phone.ShowWhen("2. 01.12.2025", Wait);
            Assert.Contains("== StatementsPage \"Statements\"", statements);
            Assert.Contains("1. 02.01.2026 | EUR 2,047.70 | button: [Download PDF]", statements);
            string opened = phone.Do("tap Download PDF");
            Assert.Contains("* opened file ", opened);
            Assert.Contains("Statement-S-101-2025-12.pdf", opened);
        }
    }

    /// <summary>
    /// The card services, from the card list's settings of the retail user's debit card.
    /// </summary>
    [Collection("Phone")]
    public class CardJobTests : IClassFixture<BankServerFixture>
    {
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(30);

        /// <summary>
        /// Internal so CardBlockadeJobTests can start on the same page; the caller disposes the
        /// returned phone.
        /// </summary>
        internal static Phone OpenCardSettings()
        {
            var phone = new Phone();
            phone.LogIn();
            phone.OpenFromMenu("Cards");
            phone.ShowWhen("button: [Card settings]", Wait);
            phone.Do("tap Card settings");
            phone.ShowWhen("== CardSettingsPage", Wait);
            return phone;
        }

        [Fact]
        public void TheCardShowsItsBrandStatusAndExpiryAndItsSwitchesAndLimitsAreSavedAndReadBack()
        {
            using Phone phone = OpenCardSettings();
            // The Visa logo's image name marks the loaded page; the card shows expiry 02 27 and
            // status Valid.
            string settings = phone.ShowWhen("img_logo_visa.png", Wait);
            Assert.Contains("label: Visa\n", settings);
            Assert.Contains("label: 02 27 (tap)\nlabel: Valid (tap)", settings);

            phone.Do("tap CARD USAGE");
            string switches = phone.ShowWhen("checkbox: [ ] Online", Wait);
            Assert.Contains("== CardSwitchesPage \"Card usage\"", switches);
            Assert.Contains("checkbox: [x] ATM", switches);
            // Toggles both switches, Online on and ATM off, while Shops is left as it was.
            phone.Do("tap Online");
            phone.Do("tap ATM");
            phone.Do("tap SAVE");
            Assert.Contains("The card settings have been changed.", phone.ShowWhen("alert:", Wait));
            phone.Do("answer OK");
            phone.ShowWhen("== CardSettingsPage", Wait);
            phone.Do("tap CARD USAGE");
            string saved = phone.ShowWhen("checkbox: [x] Online", Wait);
            Assert.Contains("checkbox: [ ] ATM", saved);
            Assert.Contains("checkbox: [x] Shops", saved);
            phone.Do("back");

            phone.ShowWhen("== CardSettingsPage", Wait);
            phone.Do("tap LIMITS");
            string limits = phone.ShowWhen("\"400.00\" (placeholder: Daily amount)", Wait);
            Assert.Contains("\"30\" (placeholder: Monthly transactions)", limits);
            // Typed as 650 and 25; the limits read back show 650.00 and 25, while the other Daily
            // amount field keeps 1,000.00.
            phone.Do("type Daily amount 650");
            phone.Do("type Monthly transactions 25");
            phone.Do("tap SAVE");
            Assert.Contains("The card limits have been changed.", phone.ShowWhen("alert:", Wait));
            phone.Do("answer OK");
            phone.ShowWhen("== CardSettingsPage", Wait);
            phone.Do("tap LIMITS");
            string read = phone.ShowWhen("\"650.00\" (placeholder: Daily amount)", Wait);
            Assert.Contains("\"25\" (placeholder: Monthly transactions)", read);
            Assert.Contains("\"1,000.00\" (placeholder: Daily amount)", read);
        }

        [Fact]
        public void ChangingThePinAndReissuingShowTheFeeOfTheCardsAccountAndComplete()
        {
            using Phone phone = OpenCardSettings();
            phone.Do("tap CHANGE PIN");
            string pin = phone.ShowWhen("EUR 2.50", Wait);
            Assert.Contains("label: PIN change fee\nlabel: EUR 2.50", pin);
            phone.Do("tap I agree");
            phone.Do("tap CONFIRM");
            phone.ShowWhen("== CardChangePINEntryPage", Wait);
            phone.Do("type New PIN 4321");
            phone.Do("type Repeat the new PIN 4321");
            phone.Do("tap CONFIRM");
            phone.ShowWhen("== CardChangePINConfirmPage", Wait);
            phone.Do("tap CONFIRM");
            Assert.Contains("alert: Info - The PIN of the card has been changed.", phone.ShowWhen("alert:", Wait));
            phone.Do("answer OK");

            // After the PIN alert the app is back on the card list, so card settings are opened
            // again.
            phone.ShowWhen("button: [Card settings]", Wait);
            phone.Do("tap Card settings");
            phone.ShowWhen("== CardSettingsPage", Wait);
            phone.Do("tap REISSUE CARD");
            string reissue = phone.ShowWhen("EUR 10.00", Wait);
            Assert.Contains("label: Replacement fee\nlabel: EUR 10.00", reissue);
            Assert.Contains("2. name-change", reissue);
            phone.Do("tap CONFIRM");
            phone.ShowWhen("== CardReIssueConfirmPage", Wait);
            phone.Do("tap CONFIRM");
            Assert.Contains("alert: Info - The new card has been ordered.", phone.ShowWhen("alert:", Wait));
        }
    }

    /// <summary>
    /// Blocking the card, with a bank of its own: the other card services need a valid card.
    /// </summary>
    [Collection("Phone")]
    public class CardBlockadeJobTests : IClassFixture<BankServerFixture>
    {
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(30);

        [Fact]
        public void ATemporaryBlockSendsTheReasonAndAPermanentOneTheDeliveryAddressPickedFromTheLookups()
        {
            using Phone phone = CardJobTests.OpenCardSettings();
            phone.Do("tap BLOCK CARD");
            phone.ShowWhen("2. Permanent blockade", Wait);
            // Item 1 is the temporary blockade, item 2 the permanent one.
            phone.Do("item 1");
            // No reason chosen: the message, and nothing is sent.
            phone.Do("tap CONFIRM");
            Assert.Contains("alert: Alert - Please select a reason.", phone.ShowWhen("alert:", Wait));
            phone.Do("answer OK");
            // The reason field offers its codes as an action sheet, from which travel-temporary is
            // picked.
            phone.Do("tap entryCombobox");
            string reasons = phone.ShowWhen("action sheet:", Wait);
            Assert.Contains("[lost-temporary] [travel-temporary] [Cancel]", reasons);
            phone.Do("answer travel-temporary");
            phone.Do("tap CONFIRM");
            phone.ShowWhen("Block the card temporarily?", Wait);
            phone.Do("answer OK");
            Assert.Contains("alert: Info - The card has been blocked.", phone.ShowWhen("alert: Info", Wait));
            phone.Do("answer OK");

            phone.ShowWhen("== CardSettingsPage", Wait);
            // The same card, now temporarily blocked, is blocked again, this time permanently.
            phone.Do("tap BLOCK CARD");
            phone.ShowWhen("2. Permanent blockade", Wait);
            phone.Do("item 2");
            phone.Do("tap CONFIRM");
            phone.ShowWhen("== CardPermanentBlockadePage", Wait);
            // Typing part of a name lists matching municipalities; each pick then fills the next
            // list (place, street, street number) for the delivery address.
            phone.Do("type Municipality Lind");
            Assert.Contains("[items: Lindenfeld District 11]", phone.ShowWhen("[items: Lindenfeld District 11]", Wait));
            phone.Do("pick Municipality Lindenfeld District 11");
            Assert.Contains("[items: Lindenfeld 10100 | Lindenbrook 10120]", phone.ShowWhen("[items: Lindenfeld 10100", Wait));
            phone.Do("pick Place Lindenfeld 10100");
            phone.ShowWhen("[items: Birch Lane 110101 | Harbour Road 110102]", Wait);
            phone.Do("pick Street Birch Lane 110101");
            Assert.Contains("[items: 12 | 14 | 16]", phone.ShowWhen("[items: 12 | 14 | 16]", Wait));
            // Street number 14 completes the address before the final CONFIRM and its prompt.
            phone.Do("pick Street number 14");
            phone.Do("tap CONFIRM");
            phone.ShowWhen("Block the card permanently", Wait);
            phone.Do("answer OK");
            Assert.Contains("alert: Info - The card has been blocked.", phone.ShowWhen("alert: Info", Wait));
        }
    }
}
