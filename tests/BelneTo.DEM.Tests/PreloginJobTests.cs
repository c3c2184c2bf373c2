/*
 * Runs a fresh Phone per test against the class's bank and checks, by their printed text, the
 * screens a user meets before logging in and right after. The first waits allow 40 s because the
 * first screen follows an app start. The language test also fetches the get-started page over
 * HTTP, comparing the URL the slide show embeds with what the bank serves there.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace BelneTo.DEM.Tests
{
    /// <summary>
    /// What a new user does before logging in: the Start page (language, notice, getting started),
    /// activation, the menu, contacts, locations and products.
    /// </summary>
    [Collection("Phone")]
    public class PreloginJobTests : IClassFixture<BankServerFixture>
    {
        /// <summary>
        /// Used for its Address, the base both for the HTTP client and for the URL expected in the
        /// slide's web view.
        /// </summary>
        private readonly BankServerFixture bank;

        public PreloginJobTests(BankServerFixture bank)
        {
            this.bank = bank;
        }

        [Fact]
        public async Task TheStartPageSwitchesLanguageAndBackShowsTheValidNoticeAndTheGettingStartedPage()
        {
            // The slide check below appends get-started straight to Address, and a relative Uri
            // keeps the base path only when the base ends in a slash.
            using var client = new HttpClient { BaseAddress = new Uri(this.bank.Address) };
            using var phone = new Phone();
            string start = phone.ShowWhen("button: [English]", TimeSpan.FromSeconds(40));
            // A notice in force must show, and another notice is checked to be absent.
            Assert.Contains("label: Card payments may be slow on Sundays between 01:00 and 03:00 during maintenance.", start);
            Assert.DoesNotContain("Maintenance on 2 January 2024.", start);

            // Takes the text inside each bracketed button and keeps the first that is neither
            // English nor Activate, so another language is picked without naming it.
            string other = Regex.Matches(start, @"button: \[([^\]]+)\]").Select(m => m.Groups[1].Value).First(b => b != "English" && b != "Activate");
            phone.Do("tap " + other);
            phone.Do("tap English");
            // Switching away and back must restore English texts such as the login label and the
            // welcome line.
            string english = phone.ShowWhen("label: Log in (tap)", TimeSpan.FromSeconds(20));
            Assert.Contains("label: Welcome to your bank", english);

            // The slide show reaches the third slide, GetStarted, after two turns of 10 s.
            string slide = phone.ShowWhen("web: ", TimeSpan.FromSeconds(60));
            // The third slide is a web view on the bank's get-started page.
            Assert.Contains("web: " + this.bank.Address + "get-started", slide);
            // Fetched directly to check the page's own content, which the web view line does not
            // print.
            string page = await client.GetStringAsync("get-started");
            Assert.Contains("Getting started with BelneTo Bank", page);
            Assert.Contains("<li>Savings account: ", page);
            Assert.DoesNotContain("Fixed deposit 2023", page);
        }

        [Fact]
        public void ActivationTellsEmptyAndDifferentPinsApartInWords()
        {
            using var phone = new Phone();
            phone.ShowWhen("== StartPage", TimeSpan.FromSeconds(40));
            phone.Do("tap Activate");
            phone.Do("type Identification code 12345");
            phone.Do("type Activation code 67890");
            // Next and then Activate with no PIN typed gives the empty-PIN message.
            phone.Do("tap Next");
            phone.Do("tap Activate");
            // Alert text is a title, empty here, then " - " and the message, hence the two spaces
            // after the colon.
            Assert.Contains("alert:  - Enter the old and the new PIN", phone.ShowWhen("alert:", TimeSpan.FromSeconds(20)));
            phone.Do("answer OK");

            phone.Do("type New PIN 1234");
            // The repeat differs in its last digit, which gets a message of its own.
            phone.Do("type Repeat PIN 1235");
            phone.Do("tap Activate");
            Assert.Contains("alert:  - The two PINs are not the same.", phone.ShowWhen("alert:", TimeSpan.FromSeconds(20)));
        }

        [Fact]
        public void TheMenuReadsAsTextBeforeAndAfterLoginAndOpensDigitalOrigination()
        {
            using var phone = new Phone();
            phone.ShowWhen("== StartPage", TimeSpan.FromSeconds(40));
            // menu prints the side menu, which before login offers opening an account and
            // activation.
            string menu = phone.Do("menu");
            Assert.Contains("label: Open an account (tap)", menu);
            Assert.Contains("label: Activation (tap)", menu);

            phone.Do("tap Open an account");
            string origination = phone.ShowWhen("== DigitalOriginationPage", TimeSpan.FromSeconds(20));
            // Digital origination opens a web view on an https address.
            Assert.Contains("web: https://", origination);

            phone.Do("menu");
            phone.Do("tap Login");
            phone.EnterPin("2222");
            phone.ShowWhen("== DashboardPage", TimeSpan.FromSeconds(30));
            // After logging in from the menu, the same menu gains Accounts and Cards and keeps
            // Open an account.
            string after = phone.Do("menu");
            Assert.Contains("label: Accounts (tap)", after);
            Assert.Contains("label: Cards (tap)", after);
            // The check is case-sensitive, so it bars only a lowercase accounts, while the
            // Accounts label passes.
            Assert.DoesNotContain("accounts", after);
            Assert.Contains("label: Open an account (tap)", after);
        }

        [Fact]
        public void ContactsReadAsTextAndOpenLinksLocationsAreSearchedByNameAndAProductListsItsDetails()
        {
            using var phone = new Phone();
            phone.ShowWhen("== StartPage", TimeSpan.FromSeconds(40));
            phone.Do("menu");
            phone.Do("tap Contact");
            string contacts = phone.ShowWhen("Call center", TimeSpan.FromSeconds(20));
            // Contacts print as numbered rows of name and value, and no untranslated
            // foundation_contact_ key may show.
            Assert.Contains("2. Call center - +99 10 100 1000", contacts);
            Assert.Contains("3. E-mail - info@belneto.example", contacts);
            Assert.DoesNotContain("foundation_contact_", contacts);
            // Item 2 opens the call center's tel link instead of a page.
            Assert.Contains("* opened tel:+99 10 100 1000", phone.Do("item 2"));

            phone.Do("tap Locations");
            Assert.Contains("map: ATM Airport - Airport Road 5 | ", phone.ShowWhen("map: ", TimeSpan.FromSeconds(20)));
            phone.Do("tap IconSearch");
            phone.Do("type Search locations harbour");
            string map = phone.ShowWhen("map: Lindenfeld Harbour - Harbour Road 12", TimeSpan.FromSeconds(20));
            // Appending a newline forces the pin line to end right after the address, unlike the
            // airport pin, which continues after a bar.
            Assert.Contains("map: Lindenfeld Harbour - Harbour Road 12\n", map + "\n");
            phone.Do("tap List");
            string list = phone.Do("show");
            Assert.Contains("1. Lindenfeld Harbour - Harbour Road 12, 10100 Lindenfeld", list);
            // Only the harbour location matches the search, so a second numbered row would mean
            // the search did not narrow the list.
            Assert.DoesNotContain("2. ", list);

            phone.Do("menu");
            phone.Do("tap Products");
            phone.ShowWhen("More", TimeSpan.FromSeconds(20));
            phone.Do("tap More");
            string details = phone.ShowWhen("Bundled products", TimeSpan.FromSeconds(20));
            Assert.Contains("label: Everyday current account", details);
            // Numbering runs on across sections: documentation takes 1 and 2, conditions 3 and 4,
            // and the bundled product 5.
            Assert.Contains("label: Documentation\n  1. Framework agreement\n  2. Price list for current accounts", details);
            Assert.Contains("label: Conditions\n  3. Monthly account fee\n  4. No overdraft without a separate agreement.", details);
            Assert.Contains("label: Bundled products\n  5. Debit card", details);
        }
    }
}
