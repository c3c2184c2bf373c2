using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using BelneTo.DEM.App;
using Microsoft.AspNetCore.Builder;
using Xunit;

namespace BelneTo.DEM.Tests
{
    /// <summary>
    /// The real App on a phone of its own: the Host program, the platform head's stand-in, which
    /// makes a fresh folder the app's data folder (Program.UseDataFolder) and starts
    /// Program.CreateApp, driven by its typed commands. In a process of its own, as on a phone:
    /// the app's static state is one app's per process (the XAML translator keeps the first app's
    /// translation, the cache its first folder), and in this one the test app of the "App"
    /// collection holds it. A language (as LANG) sets the phone's culture.
    /// </summary>
    public sealed class Phone : IDisposable
    {
        private readonly string data = Directory.CreateTempSubdirectory("belneto-app").FullName;
        private readonly string language;
        private Process host;
        private int commands;

        public Phone(string language = null)
        {
            this.language = language;
            this.Start();
        }

        private void Start()
        {
            var start = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Host.dll"));
            start.ArgumentList.Add("--data");
            start.ArgumentList.Add(this.data);
            if (this.language != null)
                start.Environment["LANG"] = this.language;
            this.host = Process.Start(start);
            this.host.ErrorDataReceived += (s, e) => { };
            this.host.BeginErrorReadLine();
        }

        /// <summary>Ends the app and starts it again on the same data, as a phone does.</summary>
        public void Restart()
        {
            this.Quit();
            this.commands = 0;
            this.Start();
        }

        /// <summary>
        /// Runs the command (show, tap, answer, wait...) and returns what the host printed for it;
        /// throws when the screen as it is does not allow it.
        /// </summary>
        public string Do(string command)
        {
            string end = "> # done " + ++this.commands;
            this.host.StandardInput.WriteLine(command);
            this.host.StandardInput.WriteLine(end.Substring(2));
            var output = new StringBuilder();
            string line;
            while ((line = this.host.StandardOutput.ReadLineAsync().WaitAsync(TimeSpan.FromSeconds(60)).GetAwaiter().GetResult()) != end)
            {
                if (line == null)
                    throw new InvalidOperationException("the host ended: " + output);
                if (line.StartsWith("! "))
                    throw new InvalidOperationException(command + ": " + line);
                if (line != "> " + command)
                    output.AppendLine(line);
            }
            return output.ToString().TrimEnd();
        }

        /// <summary>The screen once it shows the text, else as it is when the time is up.</summary>
        public string ShowWhen(string text, TimeSpan timeout)
        {
            var time = Stopwatch.StartNew();
            string screen = this.Do("show");
            while (!screen.Contains(text) && time.Elapsed < timeout)
            {
                this.Do("wait 0.5");
                screen = this.Do("show");
            }
            return screen;
        }

        /// <summary>
        /// Logs in from the start page with the demo PIN and waits for the dashboard.
        /// </summary>
        public string LogIn(string pin = "2222")
        {
            this.ShowWhen("== StartPage", TimeSpan.FromSeconds(30));
            this.Do("tap Log in");
            this.EnterPin(pin);
            return this.ShowWhen("== DashboardPage", TimeSpan.FromSeconds(30));
        }

        /// <summary>Opens the side menu and taps its entry once the entry shows.</summary>
        public void OpenFromMenu(string entry)
        {
            this.Do("menu");
            this.ShowWhen("label: " + entry, TimeSpan.FromSeconds(30));
            this.Do("tap " + entry);
        }

        public void EnterPin(string pin)
        {
            foreach (char digit in pin)
                this.Do("tap " + digit);
        }

        public void Dispose()
        {
            this.Quit();
            Directory.Delete(this.data, true);
        }

        private void Quit()
        {
            try
            {
                this.host.StandardInput.WriteLine("quit");
                this.host.StandardInput.Close();
            }
            catch (IOException)
            {
                // The host has ended already.
            }
            if (!this.host.WaitForExit(10000))
            {
                this.host.Kill(true);
                this.host.WaitForExit();
            }
            this.host.Dispose();
        }
    }

    /// <summary>
    /// The bank's stand-in server, in this process, on the address of the App's settings.
    /// </summary>
    public sealed class BankServerFixture : IAsyncLifetime
    {
        private WebApplication server;

        public string Address { get; } = (string)new SettingsConfigurationProvider().LoadInitialConfiguration()["FactoryConfig_API_Endpoint"];

        public async Task InitializeAsync()
        {
            this.server = BankServer.Server.Build(new[] { "--urls", this.Address });
            await this.server.StartAsync();
            // A bank that answers at once lets the app's start find it connected and run the
            // start's sync (notices, the bank's menu), as a phone does against the bank.
            using var client = new HttpClient { BaseAddress = new Uri(this.Address) };
            await client.GetStringAsync("v1/dialog/localizations/languages");
        }

        public async Task DisposeAsync()
        {
            await this.server.StopAsync();
            await this.server.DisposeAsync();
        }
    }

    /// <summary>
    /// The real App's phones, one after another: the start without the bank, then the bank's tests.
    /// </summary>
    [CollectionDefinition("Phone")]
    public class PhoneCollection
    {
    }

    [Collection("Phone")]
    public class StartTests
    {
        [Fact]
        public void WithoutTheBankTheAppOpensOnTheStartPageWhoseLogInAsksForThePin()
        {
            using var phone = new Phone();
            string start = phone.ShowWhen("== StartPage", TimeSpan.FromSeconds(20));
            Assert.Contains("== StartPage", start);
            Assert.Contains("label: Log in (tap)", start);
            Assert.Contains("button: [Activate]", start);

            phone.Do("tap Log in");
            string pin = phone.Do("show");
            Assert.Contains("== PinInputPage", pin);
            Assert.Contains("button: [2]", pin);
        }
    }

    [Collection("Phone")]
    public class LoginTests : IClassFixture<BankServerFixture>
    {
        private readonly BankServerFixture bank;

        public LoginTests(BankServerFixture bank)
        {
            this.bank = bank;
        }

        [Fact]
        public void AWrongPinIsRefusedOnThePinPageAndTheRightOneOpensTheDashboardWithTheAccount()
        {
            using var phone = new Phone();
            phone.Do("tap Log in");
            phone.EnterPin("9999");
            string refused = phone.ShowWhen("alert:", TimeSpan.FromSeconds(20));
            Assert.Contains("== PinInputPage", refused);
            Assert.Contains("alert: 1810 - Login failed", refused);
            phone.Do("answer Dismiss");

            phone.EnterPin("2222");
            string dashboard = phone.ShowWhen("100000000000000101", TimeSpan.FromSeconds(30));
            Assert.Contains("== DashboardPage", dashboard);
            Assert.Contains("label: 100000000000000101 (tap)\nlabel: 2450.75 (tap)\nlabel: EUR (tap)", dashboard);
            Assert.DoesNotContain("alert:", dashboard);

            phone.Do("menu");
            string menu = phone.ShowWhen("label: Payments", TimeSpan.FromSeconds(10));
            Assert.Contains("label: Payments", menu);
            Assert.Contains("label: Log out", menu);
            Assert.DoesNotContain("label: Login", menu);

            phone.Do("tap Log out");
            string start = phone.ShowWhen("== StartPage", TimeSpan.FromSeconds(20));
            Assert.Contains("== StartPage", start);
            Assert.DoesNotContain("loading:", start);
        }

        [Fact]
        public async Task TheApiAnswersACallWithoutATokenWith401()
        {
            using var client = new HttpClient { BaseAddress = new Uri(this.bank.Address) };
            HttpResponseMessage response = await client.GetAsync("v1/account-data/accounts");
            Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
        }
    }
}
