/*
 * Drives the real app through each settings entry against the in-process bank and checks the
 * screen text after every step. Each test starts its own Phone host, logs in with the demo PIN and
 * reaches an entry through OpenSettings, which goes side menu, then settings list, then entry.
 * Alerts are checked and dismissed through Answered. Several tests change a setting, then leave
 * the page or log out and open it again. The check after that second visit reads what the app or
 * the bank kept, not what the page still held.
 */
using System;
using Xunit;

namespace BelneTo.DEM.Tests
{
    /// <summary>
    /// The settings' jobs, from the program's start, through the real App on the host with the
    /// bank in-process.
    /// </summary>
    [Collection("Phone")]
    public class SettingsJobTests : IClassFixture<BankServerFixture>
    {
        /// <summary>
        /// Requesting the fixture makes xUnit start the bank once for this class before its first
        /// test and stop it after the last. The Phone collection keeps these tests from running
        /// alongside the other phone tests.
        /// </summary>
        private readonly BankServerFixture bank;

        public SettingsJobTests(BankServerFixture bank)
        {
            this.bank = bank;
        }

        /// <summary>
        /// The last wait looks only for a page header, "== ", so it returns as soon as any header
        /// shows; callers that need later content wait again for their own text. ShowWhen does not
        /// throw when time runs out, so a page that never came shows up as a failing assertion on
        /// the returned text.
        /// </summary>
        private static string OpenSettings(Phone phone, string entry)
        {
            phone.OpenFromMenu("Settings");
            phone.ShowWhen("== SettingsSubMenuPage", TimeSpan.FromSeconds(20));
            phone.Do("tap " + entry);
            return phone.ShowWhen("== ", TimeSpan.FromSeconds(20));
        }

        /// <summary>
        /// The asserted text may match anywhere on the screen, so a fragment such as "Invalid
        /// code!" is enough. The button is answered as "ok" when the screen shows "[ok]" and as
        /// "OK" otherwise, because Do throws when the screen does not allow the command.
        /// </summary>
        private static string Answered(Phone phone, string text)
        {
            string screen = phone.ShowWhen("alert:", TimeSpan.FromSeconds(20));
            Assert.Contains(text, screen);
            phone.Do("answer " + (screen.Contains("[ok]") ? "ok" : "OK"));
            return screen;
        }

        [Fact]
        public void TheTokenPinChangesOnlyFromTheCurrentPinAndWebLoginByQrTellsAGoodCodeFromABadOne()
        {
            using var phone = new Phone();
            phone.LogIn();
            Assert.Contains("== PinChangeManagementPage", OpenSettings(phone, "Change PIN"));
            // With both PIN fields empty the app refuses the change.
            phone.Do("tap Change");
            Answered(phone, "alert:  - Enter the old and the new PIN");

            // 2222 is the PIN LogIn used, so it is the current one.
            phone.Do("type Old PIN 2222");
            phone.Do("type New PIN 1357");
            phone.Do("tap Change");
            Answered(phone, "alert: Info - Your PIN has been changed");
            // Only New PIN is retyped, so Old PIN still holds 2222, which stopped being current at
            // the change above; the refusal shows the old PIN is checked against the current one.
            phone.Do("type New PIN 1470");
            phone.Do("tap Change");
            Answered(phone, "alert: Error - Your PIN has not been changed");
            // With 1357, the PIN now current, the same change goes through.
            phone.Do("type Old PIN 1357");
            phone.Do("tap Change");
            Answered(phone, "alert: Info - Your PIN has been changed");

            phone.Do("back");
            Assert.Contains("camera: scanning", OpenSettings(phone, "Log in with QR code"));
            // A payload carrying a token and the web-login type counts as a good code.
            phone.Do("scan {\"jsonWebToken\":\"eyJhbGciOiJIUzI1NiJ9.eyJzdWIiOiJ3ZWIifQ.c2ln\",\"jwtType\":\"web-login\"}");
            Answered(phone, "Successful login on the web");
            phone.Do("back");
            OpenSettings(phone, "Log in with QR code");
            // The same type without a token is refused.
            phone.Do("scan {\"jwtType\":\"web-login\"}");
            Answered(phone, "Invalid code!");
        }

        [Fact]
        public void NotificationPreferencesLoadChangeSaveAndReadBack()
        {
            using var phone = new Phone();
            phone.LogIn();
            OpenSettings(phone, "Notifications");
            string loaded = phone.ShowWhen("switch push", TimeSpan.FromSeconds(20));
            Assert.Contains("1. account-balance | daily | sms | switch sms: on | email | switch email: off", loaded);
            Assert.Contains("2. card-transaction | immediately | push | switch push: on", loaded);

            // Each tap flips a switch: email in row 1 goes from off to on, push in row 2 from on
            // to off.
            phone.Do("tap email");
            phone.Do("tap push");
            phone.Do("tap SAVE CHANGES");
            Answered(phone, "alert: Your notification settings have been saved");
            // Leaving and reopening loads the preferences again, so the read-back checks what was
            // saved.
            phone.Do("back");
            OpenSettings(phone, "Notifications");
            string read = phone.ShowWhen("switch push", TimeSpan.FromSeconds(20));
            Assert.Contains("1. account-balance | daily | sms | switch sms: on | email | switch email: on", read);
            Assert.Contains("switch push: off", read);
        }

        [Fact]
        public void ADefaultAccountChosenForOneFeatureIsKeptByTheBankAcrossLogins()
        {
            using var phone = new Phone();
            phone.LogIn();
            OpenSettings(phone, "Default account management");
            string shown = phone.ShowWhen("picker (Default account for standard payment)", TimeSpan.FromSeconds(20));
            Assert.Contains("2. 100000000000000101 | picker (Default account for standard payment)", shown);

            phone.Do("pick Default account for standard payment 100000000000000202");
            phone.Do("back");
            // Leaving the page after a pick raises this alert, which must be answered before
            // logging out.
            Answered(phone, "alert: Choose the default accounts");
            // After logging out and in again, the accounts shown come from what the bank kept. The
            // home-screen default stays on 101 because only the standard payment default was
            // picked.
            phone.OpenFromMenu("Log out");
            phone.LogIn();
            OpenSettings(phone, "Default account management");
            string kept = phone.ShowWhen("picker (Default account for standard payment)", TimeSpan.FromSeconds(20));
            Assert.Contains("1. 100000000000000101 | picker (Default account on the home screen)", kept);
            Assert.Contains("2. 100000000000000202 | picker (Default account for standard payment)", kept);
        }

        [Fact]
        public void MyDevicesListsThisPhoneRenamesItUnregistersAnotherAndBlockingThisOneEndsTheSession()
        {
            using var phone = new Phone();
            phone.LogIn();
            OpenSettings(phone, "Devices");
            string listed = phone.ShowWhen("BelneTo Headless", TimeSpan.FromSeconds(20));
            Assert.Contains("1. Ana's tablet (tap) | active (tap)", listed);
            Assert.Contains("2. BelneTo Headless (tap) | active (tap)", listed);

            // Tapping a device row opens its actions; this row is the phone the test runs on.
            phone.Do("tap BelneTo Headless");
            phone.Do("tap CHANGE NICKNAME");
            phone.ShowWhen("== InputDialogPage", TimeSpan.FromSeconds(20));
            phone.Do("type New nickname Ana's phone");
            phone.Do("tap Confirm");
            phone.ShowWhen("== MobileDeviceManagementPage", TimeSpan.FromSeconds(20));
            phone.Do("tap Ana's tablet");
            phone.Do("tap UNREGISTER DEVICE");
            // The unregister confirmation is answered with Yes directly, because Answered only
            // answers ok or OK.
            phone.ShowWhen("alert:", TimeSpan.FromSeconds(20));
            phone.Do("answer Yes");
            phone.Do("back");
            OpenSettings(phone, "Devices");
            string changed = phone.ShowWhen("Ana's phone", TimeSpan.FromSeconds(20));
            Assert.Contains("1. Ana's phone (tap) | active (tap)", changed);
            Assert.DoesNotContain("Ana's tablet", changed);
            // The renamed phone replaced its old name, and the unregistered tablet is gone.
            Assert.DoesNotContain("BelneTo Headless", changed);

            phone.Do("tap Ana's phone");
            phone.Do("tap BLOCK DEVICE");
            // Blocking the device the session runs on ends the session, and the app returns to the
            // start page with its Log in entry.
            Answered(phone, "alert: Block this device?");
            string start = phone.ShowWhen("== StartPage", TimeSpan.FromSeconds(20));
            Assert.Contains("label: Log in (tap)", start);
        }

        [Fact]
        public void WidgetsSwitchedOffAndMovedUpAreLeftOutAndMovedOnTheDashboard()
        {
            using var phone = new Phone();
            string before = phone.LogIn();
            Assert.Contains("label: Nearest ATM", before);
            // The order of lines in the screen text is the order on the dashboard. Before the
            // change, the banner comes above the exchange rates.
            Assert.True(before.IndexOf("image _DEM_banner_eng.png") < before.IndexOf("label: Exchange rates"));
            OpenSettings(phone, "Widgets");
            string listed = phone.ShowWhen("MapViewWidgetViewModel", TimeSpan.FromSeconds(20));
            Assert.Contains("5. BannerAdWidgetViewModel | 90 | switch BannerAdWidgetViewModel: on (disabled)", listed);
            Assert.Contains("6. CurrencyListWidgetViewModel | 95 | switch CurrencyListWidgetViewModel: on", listed);

            // Tapping a widget's name flips its switch, and "tap up" moves it one place up, here
            // from 6 to 5; the number after each name changes with the move.
            phone.Do("tap MapViewWidgetViewModel");
            phone.Do("tap up CurrencyListWidgetViewModel");
            string changed = phone.Do("show");
            Assert.Contains("5. CurrencyListWidgetViewModel | 40 | switch CurrencyListWidgetViewModel: on", changed);
            Assert.Contains("7. MapViewWidgetViewModel | 60 | switch MapViewWidgetViewModel: off", changed);
            phone.Do("back");
            // The dashboard now leaves out the switched-off map widget and puts exchange rates
            // above the banner.
            phone.OpenFromMenu("Home");
            string after = phone.ShowWhen("image _DEM_banner_eng.png", TimeSpan.FromSeconds(20));
            Assert.DoesNotContain("Nearest ATM", after);
            Assert.True(after.IndexOf("label: Exchange rates") < after.IndexOf("image _DEM_banner_eng.png"));
        }

        [Fact]
        public void SrpskiShowsTheAppInSerbianAndEnglishBringsEnglishBack()
        {
            using var phone = new Phone();
            phone.LogIn();
            OpenSettings(phone, "Srpski");
            // Choosing Srpski brings the app back to the dashboard with its title and labels in
            // Serbian.
            string home = phone.ShowWhen("== DashboardPage \"Početna\"", TimeSpan.FromSeconds(20));
            Assert.Contains("label: Poslednje transakcije", home);
            phone.Do("menu");
            string menu = phone.ShowWhen("label: Podešavanja", TimeSpan.FromSeconds(10));
            Assert.Contains("label: Plaćanja (tap)", menu);
            Assert.Contains("label: Odjava (tap)", menu);
            phone.Do("tap Podešavanja");
            string settings = phone.ShowWhen("== SettingsSubMenuPage \"Podešavanja\"", TimeSpan.FromSeconds(20));
            Assert.Contains("1. Vidžeti - Izaberite i poređajte vidžete početne strane", settings);
            Assert.Contains("-- Izaberite jezik --", settings);
            Assert.Contains("10. Tamna - Tamne boje", settings);

            // The language survives logging out: the start page is in Serbian, and its English
            // entry switches back without logging in.
            phone.OpenFromMenu("Odjava");
            string start = phone.ShowWhen("== StartPage", TimeSpan.FromSeconds(20));
            Assert.Contains("label: Dobro došli u svoju banku", start);
            Assert.Contains("label: Prijavi se (tap)", start);

            phone.Do("tap English");
            phone.Do("menu");
            string english = phone.ShowWhen("label: Locations", TimeSpan.FromSeconds(10));
            Assert.Contains("label: Exchange rates (tap)", english);
            Assert.DoesNotContain("Kursna lista", english);

            // On a Serbian phone the app starts in Serbian; English, once chosen, stays after a restart.
            using var serbian = new Phone("sr_Latn_RS.UTF-8");
            // A second host, with its own data folder, runs beside the first. Its LANG sets the
            // culture, so it starts in Serbian without any choice made.
            Assert.Contains("label: Dobro došli u svoju banku", serbian.ShowWhen("Dobro došli", TimeSpan.FromSeconds(30)));
            serbian.Do("tap English");
            serbian.Do("menu");
            serbian.ShowWhen("label: Exchange rates", TimeSpan.FromSeconds(10));
            // Restart keeps the data folder, so English showing afterwards means the choice was
            // stored there.
            serbian.Restart();
            serbian.ShowWhen("== StartPage", TimeSpan.FromSeconds(30));
            serbian.Do("menu");
            Assert.Contains("label: Exchange rates (tap)", serbian.ShowWhen("label: Exchange rates", TimeSpan.FromSeconds(20)));
        }

        [Fact]
        public void DarkAndLightThemesLeaveALoggedInUserOnTheDashboard()
        {
            using var phone = new Phone();
            phone.LogIn();
            // Each theme entry must leave the logged-in user on the dashboard with the account
            // still listed.
            foreach (string theme in new[] { "Dark", "Light" })
            {
                OpenSettings(phone, theme);
                string home = phone.ShowWhen("== DashboardPage", TimeSpan.FromSeconds(20));
                Assert.Contains("== DashboardPage", home);
                Assert.Contains("label: 100000000000000101 (tap)", home);
            }
        }
    }
}
