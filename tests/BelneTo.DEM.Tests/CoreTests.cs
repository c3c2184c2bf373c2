/*
 * Boots one test app on a headless phone thread and checks parts of the core against it:
 * navigation URIs, validators, configuration priority, and the API client's error and cache
 * handling. AppFixture points the app's data at a fresh temp folder through environment variables,
 * starts the host on its own thread, boots TestApp there and writes a free local port into the
 * app's API endpoint setting. Tests that call the API start an HttpListener on that address
 * through Serve and stop it at the end, so the app's client only sees answers the test defines.
 * Tests in the "App" collection share this one fixture, so a configuration update made by one test
 * stays for the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Module;
using BelneTo.DEM.Core.Services;
using BelneTo.DEM.Core.Validations;
using BelneTo.DEM.Host;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.Common.Exceptions;
using BelneTo.Rest.Common.Exceptions.Enum;
using BelneTo.Rest.Common.Problems;
using Xamarin.Forms;
using Xunit;

namespace BelneTo.DEM.Tests
{
    /// <summary>
    /// An app with the core registrations, the foundation module and two initial configuration
    /// providers, set up as DEMApplication sets itself up (InitializeInternalAsync).
    /// </summary>
    public class TestApp : DEMApplication
    {
        /// <summary>
        /// Sets the id when the app object is made, before the fixture calls BootAsync.
        /// </summary>
        public TestApp()
        {
            this.ApplicationId = "BelneTo.DEM.Tests";
        }

        /// <summary>
        /// Only one module goes into the catalog: the foundation module.
        /// </summary>
        protected override void ConfigureModuleCatalog(IModuleCatalog moduleCatalog)
        {
            moduleCatalog.AddModule(new ApplicationModuleInfo(1, typeof(BelneTo.DEM.Foundation.FoundationModule)));
        }

        /// <summary>
        /// Registers a crypto that returns its input unchanged and two initial configuration
        /// providers with no name, at priorities 30 and 20.
        /// InitialConfigurationProvidersOverrideDefaultsInPriorityOrder expects the priority-30
        /// provider to win where both set the same key.
        /// </summary>
        protected override void RegisterTypes(ITypeCatalog typeCatalog)
        {
            typeCatalog.Add(new AppServiceInfo<PlainCrypto, IACrypto>());
            typeCatalog.Add(new AppServiceInfoBuilder<LateConfig, IInitialConfigurationProvider>().RegisterByName(null).RegisterWithPriority(30).Build());
            typeCatalog.Add(new AppServiceInfoBuilder<EarlyConfig, IInitialConfigurationProvider>().RegisterByName(null).RegisterWithPriority(20).Build());
        }

        /// <summary>
        /// Exposes the protected InitializeInternalAsync so the fixture can run the app's own
        /// start-up and read whether it succeeded.
        /// </summary>
        public Task<bool> BootAsync() => this.InitializeInternalAsync();

        /// <summary>
        /// Leaves data unchanged in both directions, whatever the key or version, so stored values
        /// read back exactly as written.
        /// </summary>
        public class PlainCrypto : IACrypto
        {
            public string Encrypt(string data, string passwordKey, int ver = 2) => data;

            public string Decrypt(string data, string passwordKey, bool throwOnInvalid = false) => data;
        }

        /// <summary>
        /// Gives the toast duration as the string "7". The configuration test expects to read it
        /// back as the number 7.
        /// </summary>
        public class LateConfig : IInitialConfigurationProvider
        {
            public Dictionary<string, object> LoadInitialConfiguration() => new Dictionary<string, object> { { "FactoryConfig_Display_Toast_In_Seconds", "7" } };
        }

        /// <summary>
        /// Sets the toast duration to 1, which the priority-30 provider overrides, plus the bank
        /// name, the local currency and three regex patterns that no other provider here sets.
        /// </summary>
        public class EarlyConfig : IInitialConfigurationProvider
        {
            public Dictionary<string, object> LoadInitialConfiguration() => new Dictionary<string, object> { { "FactoryConfig_Display_Toast_In_Seconds", 1 }, { "FactoryConfig_Bank_Name", "Test Bank" },
                { "FactoryConfig_Local_Currency", "EUR" }, { "FactoryConfig_Regex_Pattern_ReferenceModel", "^[0-9]{0,2}$" },
                { "FactoryConfig_Regex_Pattern_AccountFormat", "^([0-9]{18}|[A-Z]{2}[0-9]{2}[A-Z0-9]{11,30})$" }, { "FactoryConfig_Regex_Pattern_NameOrSurname", "^[\\p{L} .'-]{2,}$" } };
        }
    }

    /// <summary>
    /// The headless phone on a thread of its own, with the test app booted, in a fresh data folder.
    /// The app's API is on Api, a free port here.
    /// </summary>
    public sealed class AppFixture : IDisposable
    {
        /// <summary>
        /// Each fixture gets its own new temp folder, so nothing left by an earlier run is read.
        /// </summary>
        private readonly string data = Directory.CreateTempSubdirectory("belneto-tests").FullName;
        /// <summary>
        /// The thread that creates, pumps and disposes the host; OnPhone sends UI work to it.
        /// </summary>
        private readonly Thread phone;
        /// <summary>
        /// Set by Dispose and read by the phone thread's loop. It is volatile so the loop sees the
        /// change without a lock.
        /// </summary>
        private volatile bool stop;

        public AppFixture()
        {
            // The variables are set before the host is created on the phone thread, so the host
            // sees them. Both data variables point at the temp folder.
            Environment.SetEnvironmentVariable("BELNETO_DATA_DIR", this.data);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", this.data);
            Environment.SetEnvironmentVariable("BELNETO_NETWORK_ACCESS", "Internet");
            // ready holds the constructor until the thread has assigned Host, because OnPhone
            // needs Host.Loop.
            using (var ready = new ManualResetEventSlim())
            {
                this.phone = new Thread(() =>
                {
                    this.Host = new HeadlessHost();
                    ready.Set();
                    // Pumps the loop in 100 ms slices, so a stop request is noticed within about
                    // that time. The host is then disposed on the thread that made it.
                    while (!this.stop)
                        this.Host.Loop.Pump(TimeSpan.FromMilliseconds(100));
                    this.Host.Dispose();
                });
                this.phone.Start();
                ready.Wait();
            }
            // The app is created, made current and booted on the phone thread. boot is assigned
            // inside the action and read after OnPhone returns.
            Task<bool> boot = null;
            this.OnPhone(() =>
            {
                this.App = new TestApp();
                Application.SetCurrentApplication(this.App);
                boot = this.App.BootAsync();
            });
            // The whole fixture fails if booting takes more than 30 seconds or reports false.
            Assert.True(boot.Wait(TimeSpan.FromSeconds(30)) && boot.Result);
            // Binding to port 0 lets the system pick a free port. The listener is stopped at once
            // so that Serve's HttpListener can take the same port later.
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            this.Api = $"http://127.0.0.1:{((IPEndPoint)port.LocalEndpoint).Port}/";
            port.Stop();
            // Switches the app's API endpoint to this local address after boot, so the API tests'
            // calls go to the listener that Serve starts.
            this.App.Config.Update(new Dictionary<string, object> { { "FactoryConfig_API_Endpoint", this.Api } }, null);
        }

        public string Api { get; }

        public HeadlessHost Host { get; private set; }

        public TestApp App { get; private set; }

        /// <summary>Runs the action on the phone's main thread, as the UI would.</summary>
        public void OnPhone(Action action) => this.Host.Loop.Send(_ => action(), null);

        /// <summary>Serves Api until disposed, each call answered by its path.</summary>
        public HttpListener Serve(Func<string, (int, string)> answer)
        {
            // Api is the only prefix, so the listener answers only at the address the app was
            // given.
            var server = new HttpListener();
            server.Prefixes.Add(this.Api);
            server.Start();
            // A background loop handles one request at a time: the path picks the status and body,
            // which are sent as UTF-8 with a JSON content type. The loop runs while the listener
            // is listening, and the caller ends it with Stop or by disposing.
            _ = Task.Run(async () =>
            {
                while (server.IsListening)
                {
                    var call = await server.GetContextAsync();
                    // AbsolutePath carries no query string, so paging parameters never reach
                    // answer; in the cache test only the call count tells the pages apart.
                    var (status, body) = answer(call.Request.Url.AbsolutePath);
                    call.Response.StatusCode = status;
                    call.Response.ContentType = "application/json";
                    var bytes = Encoding.UTF8.GetBytes(body);
                    await call.Response.OutputStream.WriteAsync(bytes);
                    call.Response.Close();
                }
            });
            // Returned so the test can hold it in a using and stop it when done.
            return server;
        }

        /// <summary>
        /// Stops the loop and waits for the thread, which disposes the host, before deleting the
        /// folder the host used.
        /// </summary>
        public void Dispose()
        {
            this.stop = true;
            this.phone.Join();
            try
            {
                Directory.Delete(this.data, true);
            }
            catch (IOException)
            {
                // A background cache write may still hold a file.
            }
        }
    }

    /// <summary>
    /// xUnit builds one AppFixture for all classes marked [Collection("App")] and runs them one
    /// after another, so they share a single booted app.
    /// </summary>
    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }

    [Collection("App")]
    public class CoreTests
    {
        private readonly AppFixture fixture;

        /// <summary>
        /// xUnit injects the shared fixture; the tests reach the booted app through it.
        /// </summary>
        public CoreTests(AppFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void NavigationUriParserSplitsTheAppsUrisIntoViewModelsAndParameters()
        {
            // Expects the leading slash to be optional and the query to become named parameters,
            // in the order written, with the passed-in parameters after them.
            var parser = new NavigationUriParser();

            var dialog = parser.GetUriSegments(NavigationUriParser.Parse("/InputDialogViewModel?Kind=account&AccountNumber=123"));
            Assert.Equal("InputDialogViewModel", parser.GetSegmentName(Assert.Single(dialog)));
            var parameters = parser.GetSegmentParameters(dialog.Peek(), new NavigationParameters { { "Extra", 5 } });
            Assert.Equal(new[] { "Kind", "AccountNumber", "Extra" }, parameters.Keys);
            Assert.Equal("account", parameters["Kind"]);
            Assert.Equal("123", parameters["AccountNumber"]);

            var transactions = parser.GetUriSegments(NavigationUriParser.Parse("TransactionsViewModel?AccountNumber=AccountNumber&Kinds=fcx"));
            Assert.Equal("TransactionsViewModel", parser.GetSegmentName(transactions.Peek()));
            Assert.Equal("fcx", parser.GetSegmentParameters(transactions.Peek(), null)["Kinds"]);

            // Two names in the path give two segments, and the query stays on the last one. The
            // first segment has no query, so it yields no parameters.
            var path = parser.GetUriSegments(NavigationUriParser.Parse("/A/B?x=1"));
            Assert.Equal(new[] { "A", "B?x=1" }, path);
            Assert.Empty(parser.GetSegmentParameters(path.Peek(), null));

            var link = new Uri("app://TransactionsViewModel?AccountNumber=1");
            Assert.Equal("/TransactionsViewModel?AccountNumber=1", NavigationUriParser.Map(link).OriginalString);
            Assert.Equal(new[] { "TransactionsViewModel?AccountNumber=1" }, parser.GetUriSegments(link));
            // IsUri is expected to be true for a name with a query and false for a bare view model
            // name.
            Assert.True(NavigationUriParser.IsUri("A?x=1"));
            Assert.False(NavigationUriParser.IsUri("AccountsViewModel"));
        }

        [Fact]
        public void AccountValidatorsAcceptOnlyNumbersWithAGoodCheckSum()
        {
            // With a full IBAN checker, spaces and lower case are accepted, a changed last digit
            // fails the checksum, and null is invalid.
            var iban = new IsValidIBANValidator(null, new DefaultIBANValidator());
            Assert.True(iban.IsValid("GB82 WEST 1234 5698 7654 32"));
            Assert.True(iban.IsValid("gb82west12345698765432"));
            Assert.False(iban.IsValid("GB82 WEST 1234 5698 7654 33"));
            Assert.False(iban.IsValid(null));

            // With the mod-97 checker on 18-digit numbers, a changed last digit fails, and so does
            // a 17-digit number.
            var domestic = new IsValidIBANValidator(null, new Mod97IBANValidator());
            Assert.True(domestic.IsValid("160000000001234595"));
            Assert.False(domestic.IsValid("160000000001234596"));
            Assert.False(domestic.IsValid("16000000000123441"));
        }

        [Fact]
        public void FieldValidatorsRejectWhatTheirRuleForbids()
        {
            // A space is expected to pass the pattern while CheckIfInputNullOrEmpty is off; once
            // it is set, null is rejected.
            var pattern = new IsInAccordanceWithRegexPatternValidator(null) { RegexPattern = "^[0-9]{3}$" };
            Assert.True(pattern.IsValid("123"));
            Assert.False(pattern.IsValid("12a"));
            Assert.True(pattern.IsValid(" "));
            pattern.CheckIfInputNullOrEmpty = true;
            Assert.False(pattern.IsValid(null));

            // Valid unless the date is earlier than the defined one.
            var notEarlier = new IsEarlierThanDefinedDateValidator(null) { DefinedDate = new DateTime(2024, 5, 10, 18, 0, 0) };
            // The same day at an earlier hour than the defined time passes, so only the day is
            // compared. The day before fails, unparsable text fails and null passes.
            Assert.True(notEarlier.IsValid("2024-05-10 08:00"));
            Assert.False(notEarlier.IsValid("2024-05-09"));
            Assert.False(notEarlier.IsValid("not a date"));
            Assert.True(notEarlier.IsValid(null));

            // Valid unless the amount is greater than the defined one.
            var notGreater = new IsGreaterThanDefinedValueValidator(null) { DefinedValue = 100 };
            // A value equal to the defined one passes, one cent more fails, and text that is not a
            // number fails. With the null-or-empty check on, null fails.
            Assert.True(notGreater.IsValid(100m));
            Assert.False(notGreater.IsValid(100.01m));
            Assert.False(notGreater.IsValid("abc"));
            notGreater.CheckIfInputNullOrEmpty = true;
            Assert.False(notGreater.IsValid(null));
        }

        [Fact]
        public void InitialConfigurationProvidersOverrideDefaultsInPriorityOrder()
        {
            // Expects 7 from the priority-30 provider over the 1 given at priority 20, the bank
            // name that only the priority-20 provider sets, and 5 minutes from the defaults, which
            // neither provider sets.
            IConfiguration config = this.fixture.App.Config;
            Assert.Equal(7, config.FactoryConfig_Display_Toast_In_Seconds);
            Assert.Equal("Test Bank", config.FactoryConfig_Bank_Name);
            Assert.Equal(5, config.FactoryConfig_InActivity_Logout_In_Minutes);
        }

        [Fact]
        public async Task ApiErrorAnswersBecomeTheResponsesError()
        {
            // Each path maps to a status and a body. Any other path gets 404 with a body that is
            // not JSON.
            var answers = new Dictionary<string, (int, string)>
            {
                { "/payments", (416, "{\"problem\":\"insufficient-funds\",\"message\":\"Not enough funds\",\"details\":\"Balance 5\"}") },
                { "/orders", (400, "{\"errors\":[{\"message\":\"amount is required\"}]}") },
                { "/accounts", (200, "{\"name\":\"Current\"}") },
            };
            using var server = this.fixture.Serve(path => answers.TryGetValue(path, out var answer) ? answer : (404, "gone"));
            var api = this.fixture.App.ResolveService<IApiClient>();

            // A 416 with a problem body is expected to become a business fault whose title comes
            // from the body's message.
            var refused = await api.PostAsync<object, object>("payments", new { amount = 10 });
            Assert.True(refused.HasError());
            Assert.Equal(FaultType.BusinessFault, refused.ApiResultError.FaultType);
            Assert.Equal("Not enough funds", ((BusinessProblem)refused.ApiResultError.Problem).Title);

            // A 400 with an errors list is expected to become a validation fault carrying each
            // error's message.
            var invalid = await api.PostAsync<object, object>("orders", new { amount = 0 });
            Assert.Equal(FaultType.ValidationFault, invalid.ApiResultError.FaultType);
            Assert.Equal("amount is required", ((ValidationProblem)invalid.ApiResultError.Problem).Errors[0].Message);

            // No answer is defined for this path, so the 404 is expected as NotFound even though
            // its body is not JSON.
            var missing = await api.GetAsync<Dictionary<string, string>>("nothing");
            Assert.Equal(FaultType.NotFound, missing.ApiResultError.FaultType);

            // A 200 body is expected to be read as the data, with no error.
            var found = await api.GetAsync<Dictionary<string, string>>("accounts");
            Assert.False(found.HasError());
            Assert.Equal("Current", found.Data["name"]);
            // Stopping the listener ends Serve's loop before the using disposes it.
            server.Stop();
        }

        [Fact]
        public async Task ACachedListIsKeptApartForEachPage()
        {
            // Turns on caching for GET calls under cached/. Because the fixture is shared, the
            // setting stays for later tests.
            this.fixture.App.Config.Update(new Dictionary<string, object> { { "CacheItemSettings", new[] { new CacheItemSettings { Method = "GET", Uri = "cached/" } } } }, null);
            int calls = 0;
            // Each real request increments calls, so the body tells which request served a page.
            // Interlocked is used because the server loop runs on a pool thread.
            using var server = this.fixture.Serve(path => path == "/cached/items" ? (200, "{\"call\":\"" + Interlocked.Increment(ref calls) + "\"}") : (404, "{}"));
            var api = this.fixture.App.ResolveService<IApiClient>();
            // Both pages go to the same path with paging attached, page size 5.
            Task<ResponseData<Dictionary<string, string>>> Page(int number) =>
                api.GetAsync<Dictionary<string, string>, object>(new RequestData<object>("cached/items", null, new Paging { PageNumber = number, PageSize = 5 }, null));

            // Page 1 gets call 1 and page 2 gets call 2, so the pages are cached separately.
            // Asking for page 1 again gives 1, not 3, so it comes from the cache and no third
            // request is made.
            Assert.Equal("1", (await Page(1)).Data["call"]);
            Assert.Equal("2", (await Page(2)).Data["call"]);
            Assert.Equal("1", (await Page(1)).Data["call"]);
            server.Stop();
        }
    }
}
