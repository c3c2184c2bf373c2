/*
 * Drives the phone's UI with text commands through beneficiaries, templates, standing orders and
 * direct debits, against the bank server the fixture runs. Each test makes its own Phone, logs in
 * and opens a payment menu row with PaymentFlow.OpenRow. Do sends one command, and the text
 * ShowWhen returns, once the screen contains the given text, is what the asserts check. Steps in a
 * test build on each other: rows added, renamed, cancelled or deleted earlier are what later steps
 * look for. The three classes share the "Phone" collection, so xUnit runs them one after another.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BelneTo.DEM.Tests
{
    /// <summary>
    /// Templates and beneficiaries: the bank's and the user's own beneficiaries, a new one, its
    /// photo and its deletion, and paying from a template.
    /// </summary>
    [Collection("Phone")]
    public class BeneficiaryJobTests : IClassFixture<BankServerFixture>
    {
        /// <summary>
        /// The upper limit for each wait on a screen, and also for polling the bank for the photo.
        /// </summary>
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(30);
        /// <summary>
        /// Kept for the bank's address, which LoggedInClientAsync uses.
        /// </summary>
        private readonly BankServerFixture bank;

        public BeneficiaryJobTests(BankServerFixture bank)
        {
            this.bank = bank;
        }

        [Fact]
        public async Task TheListsShowTheBeneficiariesANewOneIsSavedOnceComplete_GetsAPhotoAndIsDeleted()
        {
            // Row 14 opens the templates. From there, < leads to the bank's beneficiaries; after
            // coming back to that list, two > steps lead to the user's own beneficiaries.
            using var phone = new Phone();
            phone.LogIn();
            PaymentFlow.OpenRow(phone, 14);
            phone.ShowWhen("My templates", Wait);

            phone.Do("tap <");
            string bankList = phone.ShowWhen("Tax Office Lindenfeld", Wait);
            Assert.Contains("1. City Utilities | Power Street 1 | ZZ390000000000000777", bankList);
            // Row 2 of the bank's list opens its details, which offer paying to that account.
            phone.Do("item 2");
            string bankDetails = phone.ShowWhen("== TemplateBeneficiaryDetailPage", Wait);
            Assert.Contains("Beneficiary name | Lindenfeld Water Works", bankDetails);
            Assert.Contains("button: [PAY TO ACCOUNT]", bankDetails);
            phone.Do("back");

            phone.Do("tap >");
            phone.Do("tap >");
            string mine = phone.ShowWhen("Lindenfeld Tennis Club", Wait);
            Assert.Contains("label: My beneficiaries", mine);
            Assert.Contains("1. Maria Horvat | Elm Street 7 | 300000000000000432", mine);
            // The details of the first own beneficiary show city and e-mail, which the list row
            // does not.
            phone.Do("item 1");
            string details = phone.ShowWhen("== TemplateBeneficiaryDetailPage", Wait);
            Assert.Contains("City | Lindenfeld", details);
            Assert.Contains("E-mail address | maria.horvat@mail.example", details);
            phone.Do("back");

            // The city left empty and a short account: both are named and nothing is saved.
            phone.ShowWhen("ADD NEW", Wait);
            phone.Do("tap ADD NEW");
            phone.ShowWhen("== CreateModifyBeneficiary", Wait);
            // Three of the four fields are filled and the account has five digits. The alert is
            // expected to name both the missing city and the bad account.
            phone.Do("type Beneficiary name Petra Klein");
            phone.Do("type Address Oak Street 3");
            phone.Do("type Beneficiary account number 12345");
            phone.Do("tap SAVE BENEFICIARY");
            string refused = phone.ShowWhen("alert:", Wait);
            Assert.Contains("The city is mandatory.", refused);
            Assert.Contains("The account number is not in a valid format.", refused);
            phone.Do("answer Dismiss");
            // Only the two wrong fields are typed again, so the form keeps the rest after the
            // alert.
            phone.Do("type City Lindenfeld");
            phone.Do("type Beneficiary account number 300000000000000606");
            phone.Do("tap SAVE BENEFICIARY");
            phone.ShowWhen("The beneficiary was saved.", Wait);
            phone.Do("answer OK");
            // The saved beneficiary is expected as row 3, after the two own beneficiaries already
            // there.
            string saved = phone.ShowWhen("3. Petra Klein", Wait);
            Assert.Contains("3. Petra Klein | Oak Street 3 | 300000000000000606", saved);

            // A second one is listed too: the list keeps its view model when the form goes back.
            phone.Do("tap ADD NEW");
            phone.ShowWhen("== CreateModifyBeneficiary", Wait);
            // All four fields are filled in one go, and the saved row becomes number 4, which
            // shows the list still takes new rows after the first save.
            foreach (string field in new[] { "Beneficiary name Otto Berg", "Address Pine Road 8", "City Lindenfeld", "Beneficiary account number 300000000000000707" })
                phone.Do("type " + field);
            phone.Do("tap SAVE BENEFICIARY");
            phone.ShowWhen("The beneficiary was saved.", Wait);
            phone.Do("answer OK");
            Assert.Contains("4. Otto Berg | Pine Road 8 | 300000000000000707", phone.ShowWhen("4. Otto Berg", Wait));

            // The file gets a unique name in the temp folder so runs do not share it, and the
            // finally block removes it.
            string picture = Path.Combine(Path.GetTempPath(), "beneficiary-" + Guid.NewGuid().ToString("N") + ".png");
            // The image bytes written to that file; the same array is later compared with what the
            // bank returns.
            byte[] bytes = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAQAAAAECAIAAAAmkwkpAAAAEElEQVR4nGM4UcEARwzEcQAU0hQBnsRpbwAAAABJRU5ErkJggg==");
            File.WriteAllBytes(picture, bytes);
            try
            {
                // Row 3 is the beneficiary saved first. The photo command gives the phone the file
                // to pick before CHANGE PHOTO is tapped.
                phone.Do("item 3");
                phone.ShowWhen("CHANGE PHOTO", Wait);
                phone.Do("photo " + picture);
                phone.Do("tap CHANGE PHOTO");
                JToken klein = null;
                // The upload completes later, so the bank's list is read every half second until
                // the new beneficiary has an image-url or Wait has passed. The body runs once
                // before the first pause.
                for (var time = System.Diagnostics.Stopwatch.StartNew(); klein?["image-url"] == null && time.Elapsed < Wait; phone.Do("wait 0.5"))
                    klein = ((JArray)(await this.GetAsync("v1/payment/personal-beneficiaries?name=Klein"))["items"])[0];
                // The document under that image-url must hold exactly the bytes written, so the
                // image is stored unchanged.
                Assert.Equal(bytes, await this.GetBytesAsync("v1/content/dem/documents/" + klein["image-url"] + "/"));

                // A payment's choice of beneficiaries lists the one with a photo too.
                PaymentFlow.OpenRow(phone, 1);
                phone.ShowWhen("== StandardPaymentInitiatePage", Wait);
                phone.Do("tap Creditor name");
                phone.ShowWhen("== ChooseTemplateOrBeneficiaryPage", Wait);
                phone.Do("tap >");
                Assert.Contains("Petra Klein | 300000000000000606", phone.ShowWhen("Petra Klein", Wait));
                // Goes back through the templates to the new beneficiary's details and ends on its
                // delete button. The deletion itself follows the finally block.
                PaymentFlow.OpenRow(phone, 14);
                phone.ShowWhen("My templates", Wait);
                phone.Do("tap >");
                phone.ShowWhen("3. Petra Klein", Wait);
                phone.Do("item 3");
                phone.ShowWhen("DELETE BENEFICIARY", Wait);
            }
            finally
            {
                // Removes the temp file whether or not the steps above passed.
                File.Delete(picture);
            }

            // Deleting asks first and then confirms. back, < and > lead from the details through
            // the templates to the own list, which must still list the tennis club as row 2 and no
            // longer contain the deleted one.
            phone.Do("tap DELETE BENEFICIARY");
            phone.ShowWhen("Delete this beneficiary?", Wait);
            phone.Do("answer OK");
            phone.ShowWhen("The beneficiary was deleted.", Wait);
            phone.Do("answer OK");
            phone.Do("back");
            phone.Do("tap <");
            phone.ShowWhen("Electricity", Wait);
            phone.Do("tap >");
            string after = phone.ShowWhen("2. Lindenfeld Tennis Club", Wait);
            Assert.DoesNotContain("Petra Klein", after);
        }

        [Fact]
        public void PayingFromATemplateOpensThePaymentFormFilledFromItAndPays()
        {
            using var phone = new Phone();
            phone.LogIn();
            // Row 14 lists the templates. The first one is a credit transfer whose details show
            // its amount.
            PaymentFlow.OpenRow(phone, 14);
            string templates = phone.ShowWhen("Electricity", Wait);
            Assert.Contains("1. Electricity | Credit transfer | ZZ390000000000000777", templates);
            phone.Do("item 1");
            Assert.Contains("Amount | EUR 120.00", phone.ShowWhen("== TemplateBeneficiaryDetailPage", Wait));
            // PAY opens the standard payment form with creditor, account, amount and description
            // taken from the template; each entry is matched by its placeholder.
            phone.Do("tap PAY");
            string form = phone.ShowWhen("== StandardPaymentInitiatePage", Wait);
            Assert.Contains("entry ctrlEntryText/entryText: \"City Utilities\" (placeholder: Creditor name)", form);
            Assert.Contains("\"ZZ390000000000000777\" (placeholder: Creditor account)", form);
            Assert.Contains("\"120.00\" (placeholder: Amount)", form);
            Assert.Contains("\"Electricity\" (placeholder: Payment description)", form);
            // PaymentFlow.Confirm is expected to complete the payment, and the text in Done
            // reports success.
            Assert.Contains("label: Payment successful", PaymentFlow.Confirm(phone).Done);
        }

        /// <summary>
        /// Reads a bank API path as JSON, using a new logged-in client for each call.
        /// </summary>
        private async Task<JObject> GetAsync(string path)
        {
            using HttpClient client = await this.LoggedInClientAsync();
            return JObject.Parse(await client.GetStringAsync(path));
        }

        /// <summary>
        /// The same as GetAsync but for raw bytes; used for the stored photo.
        /// </summary>
        private async Task<byte[]> GetBytesAsync(string path)
        {
            using HttpClient client = await this.LoggedInClientAsync();
            return await client.GetByteArrayAsync(path);
        }

        /// <summary>
        /// A client of the bank with the demo user's token, to read what the app left there.
        /// </summary>
        private async Task<HttpClient> LoggedInClientAsync()
        {
            // Gets a token with the OAuth password grant for the demo user and this app's client.
            // It is then sent as the bearer header on every request of this client, which the
            // caller disposes.
            var client = new HttpClient { BaseAddress = new Uri(this.bank.Address) };
            HttpResponseMessage token = await client.PostAsync("connect/token", new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["grant_type"] = "password",
                ["client_id"] = "belneto-mobile",
                ["client_secret"] = "belneto-local-secret",
                ["username"] = "ana.novak",
                ["password"] = "Retail-2222"
            }));
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", (string)JObject.Parse(await token.Content.ReadAsStringAsync())["access_token"]);
            return client;
        }
    }

    /// <summary>
    /// Standing orders: the list and an order's details, skipping its next payment, renaming and
    /// cancelling it, and new ones to an own account and to another one.
    /// </summary>
    [Collection("Phone")]
    public class StandingOrderJobTests : IClassFixture<BankServerFixture>
    {
        /// <summary>
        /// The upper limit for each wait on a screen.
        /// </summary>
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(30);

        /// <summary>
        /// The fixture is not kept: these tests reach the bank only through the phone.
        /// </summary>
        public StandingOrderJobTests(BankServerFixture bank)
        {
        }

        /// <summary>
        /// Row 12 opens the standing orders. Waiting for the third order's name means the list is
        /// loaded before a test reads it with show. The caller owns and disposes the phone.
        /// </summary>
        private static Phone OpenStandingOrders()
        {
            var phone = new Phone();
            phone.LogIn();
            PaymentFlow.OpenRow(phone, 12);
            phone.ShowWhen("Holiday fund", Wait);
            return phone;
        }

        [Fact]
        public void AnOrdersNextPaymentIsSkippedItIsRenamedAndCancelled()
        {
            using Phone phone = OpenStandingOrders();
            // show reads the screen as it is, which is enough here because OpenStandingOrders
            // already waited for the list.
            string list = phone.Do("show");
            Assert.Contains("1. Monthly savings | 200.00 | active", list);
            Assert.Contains("3. Holiday fund | 50.00 | expired", list);
            phone.Do("item 1");
            string details = phone.ShowWhen("Next execution", Wait);
            Assert.Contains("05.01.2027", details);
            Assert.Contains("100000000000000303", details);

            // The next payment is skipped and then the order is renamed. The detail page is waited
            // for again after Confirm, before going back.
            phone.Do("tap Skip next payment");
            phone.Do("tap CHANGE NAME");
            phone.ShowWhen("New nickname", Wait);
            phone.Do("type New nickname Savings plan");
            phone.Do("tap Confirm");
            phone.ShowWhen("== StandingOrdersDetailsPage", Wait);
            phone.Do("back");
            // The list is expected to show the new name as soon as it is back.
            Assert.Contains("1. Savings plan | 200.00 | active", phone.ShowWhen("Savings plan", Wait));

            // The active ones, read again: the next payment is a month later.
            phone.Do("tap >");
            phone.ShowWhen("label: Active", Wait);
            phone.Do("item 1");
            // Opened again from the Active tab, the details also carry the new nickname.
            string skipped = phone.ShowWhen("== StandingOrdersDetailsPage", Wait);
            Assert.Contains("Next execution | 05.02.2027", skipped);
            Assert.Contains("Nickname | Savings plan", skipped);

            // After cancelling, three > steps from the list reach the tab of cancelled orders.
            // There the renamed order is expected and another order is not.
            phone.Do("tap Cancel standing order");
            phone.Do("back");
            phone.Do("tap >");
            phone.Do("tap >");
            phone.Do("tap >");
            string canceled = phone.ShowWhen("| canceled", Wait);
            Assert.Contains("1. Savings plan | 200.00 | canceled", canceled);
            Assert.DoesNotContain("Rent", canceled);
        }

        [Fact]
        public void NewOrdersToAnOwnAndToAnotherAccountAreCheckedConfirmedAndListed()
        {
            using Phone phone = OpenStandingOrders();
            phone.Do("tap New standing order between own accounts");
            phone.ShowWhen("== StandingOrderBalanceTransferPage", Wait);
            phone.Do("tap >");
            // The amount and a monthly period are given, and the nickname is left empty.
            phone.Do("type Amount 75");
            phone.Do("tap Choose period");
            phone.Do("answer Monthly");
            // The nickname may be left empty: the order goes on to its review without one.
            phone.Do("tap CONTINUE");
            Assert.Contains("== PaymentConfirmationPage", phone.ShowWhen("== PaymentConfirmationPage", Wait));
            // Going back from the review keeps the form's values, so only the nickname is added
            // before continuing.
            phone.Do("back");
            phone.ShowWhen("== StandingOrderBalanceTransferPage", Wait);
            phone.Do("type Nickname Rainy day");
            phone.Do("tap CONTINUE");
            // The review is expected to show the period, both own accounts, the amount in USD and
            // the nickname.
            string review = phone.ShowWhen("== PaymentConfirmationPage", Wait);
            Assert.Contains("Period | Monthly", review);
            Assert.Contains("From account | 100000000000000202", review);
            Assert.Contains("To account | 100000000000000101", review);
            Assert.Contains("Amount | USD 75.00", review);
            Assert.Contains("Standing order nickname | Rainy day", review);
            // Confirming leads to the post-transaction page, which reports success.
            phone.Do("tap CONFIRM");
            Assert.Contains("Payment successful", phone.ShowWhen("== PostTransactionPage", Wait));

            // Waiting for the new order's nickname shows that the list has reloaded before the
            // second form opens.
            PaymentFlow.OpenRow(phone, 12);
            phone.ShowWhen("Rainy day", Wait);
            // The order to another account needs creditor, account, amount, description and
            // nickname. Its review shows the creditor account and the amount in EUR.
            phone.Do("tap New standing order payment");
            phone.ShowWhen("== StandingOrderCreditTransferPage", Wait);
            phone.Do("type Creditor name Maria Horvat");
            phone.Do("type Creditor account 300000000000000432");
            phone.Do("type Amount 40");
            phone.Do("type Payment description Piano lessons");
            phone.Do("type Nickname Piano");
            phone.Do("tap CONTINUE");
            string creditReview = phone.ShowWhen("== PaymentConfirmationPage", Wait);
            Assert.Contains("To account | 300000000000000432", creditReview);
            Assert.Contains("Amount | EUR 40.00", creditReview);
            phone.Do("tap CONFIRM");
            Assert.Contains("Payment successful", phone.ShowWhen("== PostTransactionPage", Wait));

            // Both new orders are expected as active, the first as row 4, and its details keep the
            // monthly period.
            PaymentFlow.OpenRow(phone, 12);
            string list = phone.ShowWhen("Piano", Wait);
            Assert.Contains("4. Rainy day | 75.00 | active", list);
            Assert.Contains("Piano | 40.00 | active", list);
            phone.Do("item 4");
            Assert.Contains("Period | Monthly", phone.ShowWhen("== StandingOrdersDetailsPage", Wait));
        }
    }

    /// <summary>
    /// Direct debits: subscriptions and bills, the filter, details, cancelling a subscription from
    /// its bill, registering a new one with an issuer and filtering by the issuer.
    /// </summary>
    [Collection("Phone")]
    public class DirectDebitJobTests : IClassFixture<BankServerFixture>
    {
        /// <summary>
        /// The upper limit for each wait on a screen.
        /// </summary>
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(30);

        /// <summary>
        /// The fixture is not kept: this test reaches the bank only through the phone.
        /// </summary>
        public DirectDebitJobTests(BankServerFixture bank)
        {
        }

        [Fact]
        public void SubscriptionsAndBillsAreListedFilteredCancelledAndRegistered()
        {
            // Row 13 opens the direct debits with subscriptions first. A subscription with no
            // amount shows --- in its place.
            using var phone = new Phone();
            phone.LogIn();
            PaymentFlow.OpenRow(phone, 13);
            string subscriptions = phone.ShowWhen("Flat electricity", Wait);
            Assert.Contains("1. I-10 | Flat electricity | EUR 150.00 | active", subscriptions);
            Assert.Contains("2. I-30 | Phone | --- | active", subscriptions);
            phone.Do("item 1");
            Assert.Contains("Issuer reference | EL-448812", phone.ShowWhen("== DirectDebitDetailsPage", Wait));
            phone.Do("back");

            // After back, the list page is waited for before switching to the bills tab.
            phone.ShowWhen("== DirectDebitPage", Wait);
            phone.Do("tap >");
            string bills = phone.ShowWhen("B-7003", Wait);
            Assert.Contains("label: Bills", bills);
            Assert.Contains("2. B-7002 | S-5001 | EUR 58.90 | not-paid", bills);
            // Bill 3 belongs to the phone subscription. Cancelling from its details removes that
            // subscription, so the subscriptions tab no longer shows it.
            phone.Do("item 3");
            Assert.Contains("Bill reference | TEL-99120-12", phone.ShowWhen("== DirectDebitDetailsPage", Wait));
            phone.Do("tap Cancel");
            phone.ShowWhen("Cancel this subscription?", Wait);
            phone.Do("answer OK");
            phone.Do("back");
            phone.Do("tap <");
            string left = phone.ShowWhen("label: Subscriptions", Wait);
            Assert.Contains("1. I-10 | Flat electricity", left);
            Assert.DoesNotContain("Phone", left);

            // Registering starts from the issuer list. Issuer 2's details show its account, and a
            // name is the only field typed before SUBMIT. The new subscription is expected with a
            // zero amount next to the earlier one.
            phone.Do("tap Register a direct debit");
            phone.ShowWhen("Lindenfeld Water Works", Wait);
            phone.Do("item 2");
            Assert.Contains("Issuer account number | ZZ490000000000000888", phone.ShowWhen("== IssuerDetails", Wait));
            phone.Do("tap CONTINUE");
            phone.ShowWhen("== InitiateSubscription", Wait);
            phone.Do("type Name of the subscription Garden water");
            phone.Do("tap SUBMIT");
            string registered = phone.ShowWhen("Garden water", Wait);
            Assert.Contains("I-20 | Garden water | EUR 0.00 | active", registered);
            Assert.Contains("I-10 | Flat electricity", registered);

            // Filtering by issuer text leaves only the matching subscription, now numbered 1, and
            // the page then offers to close the filter.
            phone.Do("tap Filter");
            phone.ShowWhen("== DirectDebitFilterPage", Wait);
            phone.Do("type Issuer Water");
            phone.Do("tap APPLY");
            string filtered = phone.ShowWhen("CLOSE FILTER", Wait);
            Assert.Contains("1. I-20 | Garden water", filtered);
            Assert.DoesNotContain("Flat electricity", filtered);

            // No issuer matches: the list is empty, with no sample subscription in its place.
            phone.Do("tap Filter");
            phone.ShowWhen("== DirectDebitFilterPage", Wait);
            phone.Do("type Issuer Zzz");
            phone.Do("tap APPLY");
            // The wait matches the count 0 directly above the Subscriptions label, so it ends only
            // once the empty result is on screen.
            string none = phone.ShowWhen("label: 0\nlabel: Subscriptions", Wait);
            Assert.Contains("label: 0\nlabel: Subscriptions", none);
            Assert.DoesNotContain("Appartment", none);
        }
    }
}
