using System;
using Xunit;

namespace BelneTo.DEM.Tests
{
    [Collection("Phone")]
    public class MessagesJobTests : IClassFixture<BankServerFixture>
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);

        [Fact]
        public void AMessageOpensWithItsTextIsMarkedReadAndArchivedAndANewOneNeedsATitleAndIsSent()
        {
            using var phone = new Phone();
            phone.LogIn();
            phone.Do("menu");
            phone.ShowWhen("label: Messages", Timeout);
            phone.Do("tap Messages");
            phone.ShowWhen("New debit card limits", Timeout);

            phone.Do("item 1");
            string details = phone.ShowWhen("== MessageDetailsPage", Timeout);
            Assert.Contains("web: Your daily ATM limit changes on 1 July.", details);
            phone.Do("back");

            phone.ShowWhen("New debit card limits", Timeout);
            phone.Do("tap Unread");
            Assert.Contains("New debit card limits", phone.ShowWhen("New debit card limits", Timeout));
            phone.Do("tap All messages");
            phone.ShowWhen("Statement ready", Timeout);
            phone.Do("tap Mark as read");
            phone.ShowWhen("Statement ready", Timeout);
            phone.Do("tap Unread");
            phone.Do("wait 2");
            Assert.DoesNotContain("New debit card limits", phone.Do("show"));

            phone.Do("tap All messages");
            phone.ShowWhen("New debit card limits", Timeout);
            phone.Do("tap Archive");
            string inbox = phone.ShowWhen("1. Statement ready", Timeout);
            Assert.DoesNotContain("New debit card limits", inbox);
            phone.Do("tap <");
            phone.ShowWhen("label: Archived", Timeout);
            Assert.Contains("New debit card limits", phone.ShowWhen("New debit card limits", Timeout));

            phone.Do("tap New message");
            phone.ShowWhen("== NewMessagePage", Timeout);
            phone.Do("tap entryCombobox");
            Assert.Contains("[Accounts] [Cards] [Complaint]", phone.ShowWhen("action sheet:", Timeout));
            phone.Do("answer Cards");
            phone.Do("type Message Please raise my card limit.");
            phone.Do("tap SEND");
            string empty = phone.ShowWhen("mandatory", Timeout);
            Assert.Contains("entryText: \"\" (placeholder: Title) (tap)\nlabel: This field is mandatory", empty);
            phone.Do("type Title Card limit");
            phone.Do("tap SEND");
            Assert.Contains("The message was sent", phone.ShowWhen("alert:", Timeout));
            phone.Do("answer OK");
            phone.ShowWhen("== Messages", Timeout);
            phone.Do("tap >");
            string sent = phone.ShowWhen("Card limit", Timeout);
            Assert.Contains("label: Sent", sent);
            Assert.Contains("1. Card limit (tap)", sent);
        }
    }
}
