/*
 * Tests of the foundation module on the shared app. They cover which server answers let a login
 * succeed, how navigation finds view models by name and where a view model without a page is
 * shown, and the rules of the new-message form. The login test points the identity endpoint at the
 * fixture's local server and edits its canned answers between attempts. Each OpenAsync call
 * therefore fails on a different missing piece until the last one succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Foundation.Dialogs.SetTransferImageDialog;
using BelneTo.DEM.Foundation.Models;
using BelneTo.DEM.Foundation.Services;
using BelneTo.DEM.Foundation.Usecases.Dashboard;
using BelneTo.DEM.Foundation.Usecases.Empty;
using Xamarin.Forms;
using Xunit;

namespace BelneTo.DEM.Tests
{
    [Collection("App")]
    public class FoundationTests
    {
        private readonly AppFixture fixture;

        public FoundationTests(AppFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public async Task LoginIsAcceptedOnlyWithThePartyAnArrangementAndAnAccountThatIsNotClosed()
        {
            var api = this.fixture.Api;
            // Token requests go to the local server, with the test user and password taken from
            // config.
            this.fixture.App.Config.Update(new Dictionary<string, object> { { "FactoryConfig_API_Identity_Endpoint", api + "connect/token" },
                { "FactoryConfig_Test_User", "ann" }, { "FactoryConfig_Test_Pawd", "secret" } }, null);
            var answers = new Dictionary<string, string>
            {
                { "/connect/token", "{\"access_token\":\"t1\"}" },
                { "/v1/identity/me", "{\"customer-number\":\"100001\",\"status\":\"active\"}" },
                { "/v1/party/parties/100001", "{\"kind\":\"organization\",\"party-number\":\"100001\"}" },
                { "/v1/arrangement/arrangements", "{\"items\":[{\"kind\":\"current-account\",\"arrangement-number\":\"A1\",\"accounts\":[{\"account-number\":\"101\"}]}]}" },
                { "/v1/account-data/accounts", "[{\"account-number\":\"101\",\"status\":\"closed\"}]" },
            };
            // Paths found in the dictionary answer 200 with their body and all others answer 404;
            // the lookup runs per request, so later edits to answers take effect.
            using var server = this.fixture.Serve(path => answers.TryGetValue(path, out var body) ? (200, body) : (404, "{}"));
            var session = this.fixture.App.ResolveService<ISessionState>();

            // The only account, 101, is closed, so login fails for want of accounts.
            Assert.False(await session.OpenAsync("2222"));
            Assert.Equal("There is no accounts!", session.LastErrorMessage);

            answers["/v1/account-data/accounts"] = "[{\"account-number\":\"101\",\"status\":\"closed\"},{\"account-number\":\"102\",\"status\":\"active\"}]";
            answers["/v1/arrangement/arrangements"] = "{\"items\":[]}";
            // An open account now exists, but the empty arrangement list makes this attempt fail.
            Assert.False(await session.OpenAsync("2222"));
            Assert.Equal("There is no arrangements!", session.LastErrorMessage);

            // The party of an earlier attempt does not stand in for a missing one.
            answers["/v1/arrangement/arrangements"] = "{\"items\":[{\"kind\":\"current-account\",\"arrangement-number\":\"A1\",\"accounts\":[{\"account-number\":\"101\"}]}]}";
            string party = answers["/v1/party/parties/100001"];
            answers.Remove("/v1/party/parties/100001");
            // The party path now answers 404.
            Assert.False(await session.OpenAsync("2222"));
            Assert.Equal("There is no party data!", session.LastErrorMessage);

            answers["/v1/party/parties/100001"] = party;
            // With every answer in place, the login succeeds.
            Assert.True(await session.OpenAsync("2222"));
            Assert.True(session.UserIsLoggedIn);
            // Closes the session so the shared app is left logged out.
            await session.CloseAsync();
        }

        [Fact]
        public async Task NavigationOpensAViewModelByItsShortNameAndOneWithoutAPageOnTheEmptyPage()
        {
            var app = this.fixture.App;
            // The page on top of the detail navigation stack of the main page.
            Page Top() => ((MasterDetailPage)app.MainPage).Detail.Navigation.NavigationStack.Last();
            Task run = null;
            // The navigation runs inside OnPhone; its task is kept there and awaited outside.
            this.fixture.OnPhone(() => run = Navigate());
            await run;

            async Task Navigate()
            {
                var navigation = app.ResolveService<INavigationService>();
                Assert.True(await ((IAppNavigationService)navigation).NavigateToStartAsync());

                // The "ViewModel" ending may be left off, and case does not count.
                Assert.True((await navigation.NavigateToAsync("dashboard")).Success);
                Assert.IsType<DashboardViewModel>(Assert.IsType<DashboardPage>(Top()).BindingContext);

                // A view model with no page registered or named after it is shown on the empty
                // page, and its navigation ends when the page is left.
                Task pageless = navigation.NavigateToAsync("SetTransferImageDialogViewModel");
                // Polls every 50 ms, for up to 5 seconds, until the empty page is on top.
                for (int i = 0; i < 100 && !(Top() is EmptyPage); i++)
                    await Task.Delay(50);
                Assert.IsType<SetTransferImageDialogViewModel>(Assert.IsType<EmptyPage>(Top()).BindingContext);
                // Leaving the page lets the pending navigation finish and returns to the
                // dashboard.
                await navigation.NavigateBackAsync();
                await pageless;
                Assert.IsType<DashboardPage>(Top());

                // A name that matches no view model throws.
                await Assert.ThrowsAsync<ArgumentException>(() => navigation.NavigateToAsync("Nothing"));
            }
        }

        [Fact]
        public void NewMessageNeedsAChosenTypeATitleAndAText()
        {
            var rules = this.fixture.App.ResolveService<INewMessageValidator>();

            // A message with a chosen type, a title and a text passes.
            Assert.True(rules.Validate(new MessageTransferObject { SelectedMessageType = "complaint", Title = "Card", Message = "Lost" }).IsValid);
            // MessageType is set rather than SelectedMessageType, and the title is only a space,
            // so both count as empty.
            var result = rules.Validate(new MessageTransferObject { MessageType = "complaint", Title = " ", Message = "Lost" });
            // Each failing field maps to a Parametar whose Value is the message key.
            Assert.Equal("core_field_is_mandatory", ((Parametar)result["SelectedMessageType"]).Value);
            Assert.Equal("core_field_is_mandatory", ((Parametar)result["Title"]).Value);
            // A field that passes has no entry in the result.
            Assert.False(result.ValidationContainsKey("Message"));
        }
    }
}
