/*
 * Lets the user give an account a new nickname. InitializeAsync takes the account from the
 * navigation parameters, read together with the app session, and shows the account number as the
 * subtitle. StartAsync reports false unless that account holds a value. The confirm command sends
 * NewNickname to the account-data API with a PUT; on success it updates the bound account and the
 * account service, then navigates back. The cancel command only navigates back.
 */
using BelneTo.DEM.AccountData.Usecases.AccountDetails;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.ViewModels;
using System;
using System.Threading.Tasks;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.AccountDataAPI.DataContracts.UriParams;
using Xamarin.Forms;

namespace BelneTo.DEM.AccountData.Usecases.ChangeNickname
{
    public class ChangeAccountNicknameViewModel : PageViewModel
    {

        protected AccountDetailsNavigationParams navigationParams;
        protected readonly ISessionState session;
        public Command ConfirmChangeNicknameCommand { get; protected set; }
        public string NewNickname
        {
            get => GetValue<string>();
            set => SetValue(value);
        }
        public Command CancleCommand { get; protected set; }
        public DataObject<Account> Account
        {
            get => GetValue<DataObject<Account>>();
            set => SetValue(value);
        }

        public ChangeAccountNicknameViewModel()
        {
            PageTitle = App.Translation["accountdata_change_nickname"];
        }

        protected override void InitiateCommands()
        {
            // ChangeNickName ignores the command parameter and always takes the nickname from
            // NewNickname.
            ConfirmChangeNicknameCommand = CreateDelegateCommand<object>(ChangeNickName);
            CancleCommand = CreateDelegateCommand(PreviousPageAsync);


            base.InitiateCommands();
        }

        /// <summary>
        /// On success the shown and the stored account take the new nickname and the page closes;
        /// a failure is shown and the page stays open.
        /// </summary>
        protected virtual async Task ChangeNickName(object arg)
        {
            var client = App.ResolveService<IApiClient>();
            // The account number goes both into the request path and into RouteParams. NewNickname
            // is sent as it stands, with no check here for null or empty text.
            var response = await client.PutAsync<CommandResult, ChangeAccountNicknameCommand>(new RequestData<ChangeAccountNicknameCommand>($"v1/account-data/accounts/{Account.Value.AccountNumber}/nickname", new ChangeAccountNicknameCommand()
            {
                Nickname = NewNickname
            })
            {
                RouteParams = new AccountsChangeNicknameUriParams()
                {
                    AccountNumber = Account.Value.AccountNumber
                }
            });

            if (response.HasData())
            {
                // These steps run only when the response carries data, so neither the shown
                // account's AccountName entry nor the stored copy changes on a failed request.
                Account["AccountName"] = NewNickname;
                await App.ResolveService<IAccountService>().UpdateAccountNickName(NewNickname, Account.Value.AccountNumber);
                await NavigationService.NavigateBackAsync();
            }
            else if (response.HasApiResultError())
            {
                // Structured API errors are shown as such. A response with neither data nor an API
                // error falls through to a generic translated message.
                await App.Device.DisplayApiErrorsAsync(response.ApiResultError);
            }
            else
            {
                await App.Device.DisplayMessageAsync(App.Translation["core_gerenarl_error"]);
            }
        }

        protected virtual async Task PreviousPageAsync()

        {
            await NavigationService.NavigateBackAsync();
        }

        public async override Task<bool> StartAsync()
        {
            // Returns false both when Account is null and when it holds no value.
            if (Account == null || !Account.HasValue())         
            {
                return false;
            }
           
            return true;
        }

        public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            navigationParams = AccountDetailsNavigationParams.GetNavigationParameters(navigationParameters, App.Session);
            // Account stays null when the navigation parameters could not be read or carried no
            // data, and the return below then reports false.
            Account = navigationParams?.Data ?? null;
            PageSubtitle = Account?.Value.AccountNumber;
            return Task.FromResult(Account != null);
        }
    }
}
