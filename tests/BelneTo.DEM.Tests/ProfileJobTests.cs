/*
 * Three logged-in journeys, each against its class's own bank. The first opens, filters, marks
 * read, archives and sends messages. The second saves the profile's addresses, e-mail and phone
 * numbers through an SMS-code dialog, then changes the password and the username. The third makes
 * a picked photo the profile picture. Checks that something did not happen use a fixed wait before
 * reading the screen, and the profile test also confirms the credential changes at the bank's
 * token endpoint over HTTP.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Xunit;

namespace BelneTo.DEM.Tests
{
    [Collection("Phone")]
    public class MessagesJobTests : IClassFixture<BankServerFixture>
    {
        /// <summary>
        /// Each class keeps its own 30 s limit for ShowWhen.
        /// </summary>
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);

        [Fact]
        public void AMessageOpensWithItsTextIsMarkedReadAndArchivedAndANewOneNeedsATitleAndIsSent()
        {
            using var phone = new Phone();
            phone.LogIn();
            phone.OpenFromMenu("Messages");
            phone.ShowWhen("New debit card limits", Timeout);

            phone.Do("item 1");
            string details = phone.ShowWhen("== MessageDetailsPage", Timeout);
            // The message's body shows in a web view on its details page.
            Assert.Contains("web: Your daily ATM limit changes on 1 July.", details);
            phone.Do("back");

            phone.ShowWhen("New debit card limits", Timeout);
            phone.Do("tap Unread");
            // Unread still lists the message after its details were opened.
            Assert.Contains("New debit card limits", phone.ShowWhen("New debit card limits", Timeout));
            phone.Do("tap All messages");
            phone.ShowWhen("Statement ready", Timeout);
            // After Mark as read, the Unread filter must drop the message; the two-second pause
            // and show then check that it is gone.
            phone.Do("tap Mark as read");
            phone.ShowWhen("Statement ready", Timeout);
            phone.Do("tap Unread");
            phone.Do("wait 2");
            Assert.DoesNotContain("New debit card limits", phone.Do("show"));

            phone.Do("tap All messages");
            phone.ShowWhen("New debit card limits", Timeout);
            phone.Do("tap Archive");
            // Archiving moves it out of the inbox, where Statement ready becomes row 1, and into
            // the folder reached with <.
            string inbox = phone.ShowWhen("1. Statement ready", Timeout);
            Assert.DoesNotContain("New debit card limits", inbox);
            phone.Do("tap <");
            phone.ShowWhen("label: Archived", Timeout);
            Assert.Contains("New debit card limits", phone.ShowWhen("New debit card limits", Timeout));

            phone.Do("tap New message");
            phone.ShowWhen("== NewMessagePage", Timeout);
            phone.Do("tap entryCombobox");
            // The category sheet offers these three in this order, and Cards is picked.
            Assert.Contains("[Accounts] [Cards] [Complaint]", phone.ShowWhen("action sheet:", Timeout));
            phone.Do("answer Cards");
            phone.Do("type Message Please raise my card limit.");
            phone.Do("tap SEND");
            // Sending without a title keeps the page and marks the empty title field as mandatory.
            string empty = phone.ShowWhen("mandatory", Timeout);
            Assert.Contains("entryText: \"\" (placeholder: Title) (tap)\nlabel: This field is mandatory", empty);
            phone.Do("type Title Card limit");
            phone.Do("tap SEND");
            Assert.Contains("The message was sent", phone.ShowWhen("alert:", Timeout));
            phone.Do("answer OK");
            phone.ShowWhen("== Messages", Timeout);
            // > moves on to the sent folder, where the new message is row 1.
            phone.Do("tap >");
            string sent = phone.ShowWhen("Card limit", Timeout);
            Assert.Contains("label: Sent", sent);
            Assert.Contains("1. Card limit (tap)", sent);
        }
    }

    [Collection("Phone")]
    public class ProfileJobTests : IClassFixture<BankServerFixture>
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);
        private readonly BankServerFixture bank;

        public ProfileJobTests(BankServerFixture bank)
        {
            this.bank = bank;
        }

        [Fact]
        public async Task TheProfilesAddressEmailAndPhoneChangeWithTheSmsCodeAWrongOneIsRefusedAndThePasswordAndUsernameChange()
        {
            using var phone = new Phone();
            // OpenProfile logs in, so the second call after logging out starts a new session that
            // reloads the saved address.
            OpenProfile(phone);
            phone.Do("tap Contact address");
            phone.Do("type Street Oak Street");
            phone.Do("tap SAVE CHANGES");
            phone.ShowWhen("== AuthorizeDialogPage", Timeout);
            // The SMS-code dialog opens already filled in, so Confirm alone succeeds; a wrong code
            // is tried with the e-mail below.
            phone.Do("tap Confirm");
            Assert.DoesNotContain("alert:", phone.ShowWhen("== UserProfilePage", Timeout));
            phone.OpenFromMenu("Log out");
            OpenProfile(phone);
            phone.Do("tap Residential address");
            // Only the street was changed; the house number and city already on file stay.
            Assert.Contains("label: Address\nlabel: Oak Street 14\nlabel: City\nlabel: Lindenfeld", phone.ShowWhen("Oak Street", Timeout));
            phone.Do("tap Residential address");

            phone.Do("tap E-mail");
            phone.Do("tap SAVE CHANGES");
            string dialog = phone.ShowWhen("== AuthorizeDialogPage", Timeout);
            // The filled-in code has six digits; typing 000000 over it must be refused with the
            // business message.
            Assert.Matches("entryNumber: \"[0-9]{6}\"", dialog);
            phone.Do("type ctrlEntryNumber 000000");
            phone.Do("tap Confirm");
            Assert.Contains("alert: Business problem - The SMS code is wrong", phone.ShowWhen("alert:", Timeout));
            phone.Do("answer OK");
            // Saving again reopens the dialog, and confirming its filled-in code succeeds.
            phone.Do("tap SAVE CHANGES");
            phone.ShowWhen("== AuthorizeDialogPage", Timeout);
            phone.Do("tap Confirm");
            // The pause gives a refusal time to appear before the page is read for alerts.
            phone.Do("wait 2");
            Assert.DoesNotContain("alert:", phone.ShowWhen("== UserProfilePage", Timeout));
            phone.Do("tap E-mail");
            phone.Do("tap Phone numbers");
            phone.Do("tap SAVE CHANGES");
            phone.ShowWhen("== AuthorizeDialogPage", Timeout);
            phone.Do("tap Confirm");
            phone.Do("wait 2");
            Assert.DoesNotContain("alert:", phone.ShowWhen("== UserProfilePage", Timeout));
            phone.Do("tap Phone numbers");

            phone.Do("tap User information");
            phone.Do("tap CHANGE PASSWORD");
            phone.ShowWhen("== ChangePasswordPage", Timeout);
            phone.Do("type Old password Wrong-1");
            phone.Do("type New password Retail-9999");
            phone.Do("type Repeat password Retail-9999");
            phone.Do("tap Confirm");
            // A wrong old password shows an inline label rather than an alert, and the new fields
            // stay filled, so only the old password is typed again.
            Assert.Contains("label: The current password is wrong", phone.ShowWhen("password is wrong", Timeout));
            phone.Do("type Old password Retail-2222");
            phone.Do("tap Confirm");
            phone.ShowWhen("== UserProfilePage", Timeout);
            phone.Do("tap CHANGE USERNAME");
            // The username page is waited on by its repeat field.
            Assert.Contains("(placeholder: Repeat username)", phone.ShowWhen("== ChangeUsernamePage", Timeout));
            phone.Do("type New username ana.weber");
            phone.Do("type Repeat username ana.weber");
            phone.Do("tap Confirm");
            phone.ShowWhen("== UserProfilePage", Timeout);

            // The bank grants a token for the new username with the new password and answers 400
            // for the old pair, the token endpoint's reply to a refused grant.
            Assert.Equal(HttpStatusCode.OK, await this.LogInAsync("ana.weber", "Retail-9999"));
            Assert.Equal(HttpStatusCode.BadRequest, await this.LogInAsync("ana.novak", "Retail-2222"));
        }

        /// <summary>
        /// The profile opens from the picture in the side menu, and waiting for Log out ensures the
        /// menu is drawn before the tap.
        /// </summary>
        private static void OpenProfile(Phone phone)
        {
            phone.LogIn();
            phone.Do("menu");
            phone.ShowWhen("label: Log out", Timeout);
            phone.Do("tap ProfilePicture");
            phone.ShowWhen("label: Contact address", Timeout);
        }

        /// <summary>
        /// Posts an OAuth 2.0 password grant with the app's client id to the token endpoint and
        /// returns only the status; each call uses a new client.
        /// </summary>
        private async Task<HttpStatusCode> LogInAsync(string username, string password)
        {
            using var client = new HttpClient { BaseAddress = new Uri(this.bank.Address) };
            HttpResponseMessage response = await client.PostAsync("connect/token", new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["client_id"] = "belneto-mobile",
                ["client_secret"] = "belneto-local-secret",
                ["grant_type"] = "password",
                ["username"] = username,
                ["password"] = password
            }));
            return response.StatusCode;
        }
    }

    [Collection("Phone")]
    public class ProfilePictureJobTests : IClassFixture<BankServerFixture>
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);

        [Fact]
        public void APickedPhotoBecomesTheProfilePictureShownInTheProfileAndInTheMenuOfTheNextPhone()
        {
            // A unique temp file name keeps concurrent runs from sharing a file.
            string photo = Path.Combine(Path.GetTempPath(), "belneto-photo-" + Guid.NewGuid().ToString("N") + ".png");
            // Fixed image bytes whose count is what the app prints for the picture.
            byte[] bytes = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAMAAAADCAIAAADZSiLoAAAAEElEQVR4nGNQaDgAQQxYWAC0Hgxh0JyLPAAAAABJRU5ErkJggg==");
            File.WriteAllBytes(photo, bytes);
            try
            {
                using (var phone = new Phone())
                {
                    phone.LogIn();
                    phone.Do("menu");
                    phone.ShowWhen("label: Log out", Timeout);
                    phone.Do("tap ProfilePicture");
                    phone.ShowWhen("label: Contact address", Timeout);
                    // photo hands the file to the phone's picker, and tapping picture applies it.
                    phone.Do("photo " + photo);
                    phone.Do("tap picture");
                    // The profile page shows the image by its byte size, which must match the file
                    // written.
                    Assert.Contains("image picture of " + bytes.Length + " bytes (tap)", phone.ShowWhen(bytes.Length + " bytes", Timeout));
                }
                // A second phone, started after the first is disposed, shows the same picture in
                // its menu, so the picture came back from the bank.
                using (var next = new Phone())
                {
                    next.LogIn();
                    next.Do("menu");
                    Assert.Contains("image ProfilePicture (picture of " + bytes.Length + " bytes) (tap)", next.ShowWhen(bytes.Length + " bytes", Timeout));
                }
            }
            finally
            {
                // Runs even when an assertion fails, so a failed test does not leave the temp file
                // behind.
                File.Delete(photo);
            }
        }
    }
}
