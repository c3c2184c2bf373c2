/*
 * Backs a modal dialog that collects one text value and applies it as a nickname to a device,
 * account or standing order. InitializeAsync reads Kind and the matching identifier from
 * navigation parameters and stores them on the view model. ConfirmCommand then runs
 * ConfirmImplemntationAsync, which publishes the input as the dialog result, sends a PUT through
 * IApiClient chosen by Kind, and closes the modal.
 */
using System.Threading.Tasks;
using BelneTo.DEM.Core;
using System.Linq;
using Xamarin.Forms;
using System;
using BelneTo.Rest.Common;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.DeviceAPI.DataContracts.UriParams;
using BelneTo.Rest.DeviceAPI.DataContracts.Models;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.UriParams;
using System.Runtime.CompilerServices;
using BelneTo.Rest.ExchangeAPI.DataContracts.Models;

namespace BelneTo.DEM.Foundation.Dialogs.InputDialog
{
    public class InputDialogViewModel : PageViewModel<InputDialogPage>
    {
        protected IApiClient Api;

        public InputDialogViewModel()
        {
            // The client is resolved once here and reused by the device branch, while the other
            // branches resolve their own.
            Api = App.ResolveService<IApiClient>();
        }
        public Command ConfirmCommand { get; protected set; }

        protected string _inputValue;
        public string InputValue
        {
            get => _inputValue;
            set => SetProperty(ref _inputValue, value);
        }

        public string Kind { get; set; }


        public string DeviceNewNameId { get; set; }

        public string AccountNumber { get; set; }
        public string StandingorderNumber { get; set; }
        protected override void InitiateCommands()
        {
            base.InitiateCommands();

            // Until InitiateCommands runs, ConfirmCommand stays null.
            ConfirmCommand = CreateDelegateCommand<object>(ConfirmImplemntationAsync);

        }
        protected async virtual Task<bool> ConfirmImplemntationAsync(object parametar)
        {
            // The flag only reports whether the input was non-blank; the result is still set, the
            // rename attempted and the dialog closed for blank input, and the rename's own return
            // value is discarded.
            bool result = !string.IsNullOrWhiteSpace(InputValue);
            this.SetResult(InputValue);
            await ChnageNameAsync(InputValue);
            await CloseModalAsync();
            return result;

        }

        public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            if (navigationParameters != null)
            {
                // Kind is matched by substring and the first hit wins, so "device-account" stores
                // only DeviceNewNameId; a missing Kind becomes empty, matches nothing, and leaves
                // every identifier unset.
                Kind = navigationParameters.GetValue<string>("Kind", string.Empty);
                if (Kind.Contains("device"))
                {
                    DeviceNewNameId = navigationParameters.GetValue<string>("DeviceNewNameId", string.Empty);
                }
                else if (Kind.Contains("account"))
                {
                    AccountNumber = navigationParameters.GetValue<string>("AccountNumber", string.Empty);
                }
                else if (Kind.Contains("standingorder"))
                {
                    StandingorderNumber = navigationParameters.GetValue<string>("StandingOrderNumber", string.Empty);
                }
            }

            // Returns true even when no parameters were passed.
            return Task.FromResult(true);
        }
        protected async virtual Task<bool> ChnageNameAsync(string input)
        {
            // Here Kind must equal one of three exact values; any other value, including null,
            // sends no request and returns false.
            if (Kind == "device")
            {
                var res = await Api.PutAsync<CommandResult, SetDeviceNicknameCommand>(new RequestData<SetDeviceNicknameCommand>("v1/device/owned-devices/{device-id}/nickname", new SetDeviceNicknameCommand { Nickname = input })
                {
                    RouteParams = new OwnedDevicesSetNicknameUriParams { DeviceId = DeviceNewNameId }
                });

                // HasData on the command result is the success signal.
                return res.HasData();
            }
            else if (Kind == "account")
            {

                var api = App.ResolveService<IApiClient>();
                var result = await api.PutAsync<CommandResult, ChangeAccountNicknameCommand>(new RequestData<ChangeAccountNicknameCommand>($"v1/account-data/accounts/" + AccountNumber + "/nickname", new ChangeAccountNicknameCommand() { Nickname = InputValue })
                {
                    RouteParams = new AccountsChangeNicknameUriParams() { AccountNumber = AccountNumber }
                });
                // Updates the local account record after the PUT whether or not it returned data,
                // using InputValue rather than the input argument.
                await App.ResolveService<IAccountService>()?.UpdateAccountNickName(InputValue, AccountNumber);
                return result.HasData();
            }
            else if (Kind == "standingorder")
            {
                var api = App.ResolveService<IApiClient>();

                var result = await api.PutAsync<CommandResult, SetStandingOrderNicknameCommand>(new RequestData<SetStandingOrderNicknameCommand>("v1/payment/standing-orders/" + StandingorderNumber + "/nickname",
                     new SetStandingOrderNicknameCommand() { Nickname = InputValue })
                {
                    // The standing-order number serves as the route parameter object and is also
                    // concatenated into the path.
                    RouteParams = StandingorderNumber
                });

                return result.HasData();
            }

            return false;
        }
        public async override Task<bool> StartAsync()
        {
            return await base.StartAsync();
        }
    }
}
