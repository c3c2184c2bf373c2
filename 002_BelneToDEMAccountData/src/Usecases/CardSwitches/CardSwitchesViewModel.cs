/*
 * Shows and changes the ATM, POS and virtual POS access switches of one payment card.
 * InitializeAsync takes the card from the navigation parameters and wraps it in Data, StartAsync
 * fetches the current switch states from the card-access endpoint and stores them as boolean
 * properties on Data, and Save posts one command per switch, shows a confirmation and navigates
 * back. Data is the state all three share, so the calls are expected in that order: initialize,
 * start, then save.
 */
namespace BelneTo.DEM.AccountData.Usecases.CardSwitches
{
    using BelneTo.DEM.AccountData.Usecases.AccountDetails;
    using BelneTo.DEM.Core;
    using BelneTo.DEM.Core.Models;
    using BelneTo.DEM.AccountData.Resources;
    using BelneTo.DEM.Core.ViewModels;
    using BelneTo.Rest.Common.DataContracts;
    using BelneTo.Rest.DeviceAPI.DataContracts.Models;
    using BelneTo.Rest.EntitlementsAPI.DataContracts.Models;
    using BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Xamarin.Forms;

    public class CardSwitchesViewModel : PageViewModel
    {
        public CardSwitchesViewModel()
            : base()
        {
            PageTitle = App.Translation[TextResources.AccountData_Card_Switches];
        }

        public Command SaveCommand { get; protected set; }

        protected override void InitiateCommands()
        {
            base.InitiateCommands();
            // Binds SaveCommand to Save, after base.InitiateCommands has run.
            SaveCommand = CreateDelegateCommand<object>(Save);
        }

        /// <summary>
        /// Expects StartAsync to have filled the three Is*Enabled properties on Data, since each is
        /// read back here to choose "on" or "off"; after a failed start nothing is posted.
        /// </summary>
        protected virtual async Task<bool> Save(object parametar)
        {
            // Without a successful start no switch state was read, so nothing is sent and the
            // command reports false.
            if (!IsStarted)
            {
                return false;
            }

            // One route-parameter object is shared by all three posts, since each targets the same
            // card's switches endpoint.
            var uriParams = new CardSwitchesSetUriParams
            {
                CardNumber = Data.Value.CardNumber
            };

            // The three posts run concurrently, and the confirmation and back navigation follow
            // once all of them finish, whatever each one returns.
            await Task.WhenAll(
                SetAccessSwitchAsync(
                    uriParams,
                    new SetAccessSwitchCommand
                    {
                        SwitchKind = "enable-atm",
                        SwitchState = Data.GetPropertyValue<bool>("IsAtmEnabled") ? "on" : "off"
                    }),
                SetAccessSwitchAsync(
                    uriParams,
                    new SetAccessSwitchCommand
                    {
                        SwitchKind = "enable-pos",
                        SwitchState = Data.GetPropertyValue<bool>("IsPosEnabled") ? "on" : "off"
                    }),
                SetAccessSwitchAsync(
                    uriParams,
                    new SetAccessSwitchCommand
                    {
                        SwitchKind = "enable-vpos",
                        SwitchState = Data.GetPropertyValue<bool>("IsVposEnabled") ? "on" : "off"
                    })
            );

            await App.Device.DisplayMessageAsync(
                App.Translation.Translate(TextResources.AccountData_Card_Switch_Sent),
                App.Translation.Translate("core_info")
            );

            await App.Navigation.NavigateBackAsync();

            return true;
        }

        protected virtual async Task<bool> SetAccessSwitchAsync(
            CardSwitchesSetUriParams uriParams,
            SetAccessSwitchCommand data)
        {
            // The card number in uriParams fills the {card-number} placeholder in the route, and
            // the post counts as successful only when the response carries data.
            ResponseData<CommandResult, SetAccessSwitchCommand> result =
                await App.ResolveService<IApiClient>().PostAsync<CommandResult, SetAccessSwitchCommand>(
                    new RequestData<SetAccessSwitchCommand>("v1/entitlements/card-access/{card-number}/switches", data)
                    {
                        RouteParams = uriParams
                    });

            return result.HasData();
        }

        public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            // Every condition must hold: the parameters are the account-details type, their data
            // is present, IsCard exists and is true, and a PaymentCard property exists. For
            // example, an account whose IsCard is false leaves Data as it was, so StartAsync then
            // returns false.
            if (navigationParameters is AccountDetailsNavigationParams paymentServicesNavigationParams &&
                paymentServicesNavigationParams.Data != null &&
                paymentServicesNavigationParams.Data.TryGetPropertyValue<bool>("IsCard", out bool isCard) &&
                isCard && 
                paymentServicesNavigationParams.Data.TryGetProperty("PaymentCard", out PaymentCard card))
            {
                Data = new DataObject<PaymentCard>(card);
                // The subtitle shows the masked number rather than the full card number.
                PageSubtitle = Data.Value.MaskedCardNumber;
            }

            // Reports success even when no card was found, so a missing card is only detected in
            // StartAsync.
            return Task.FromResult(true);
        }

        public DataObject<PaymentCard> Data { get; set; }

        public override async Task<bool> StartAsync()
        {
            // With no card there is no number for the route, so no request is made.
            if (Data == null || !Data.HasValue())
            {
                return false;
            }

            ResponseData<List<AccessSwitch>> cardSwitches = await App.ResolveService<IApiClient>().GetAsync<List<AccessSwitch>, CardSwitchesGetUriParams>(
                new RequestData<CardSwitchesGetUriParams>(
                    "v1/entitlements/card-access/{card-number}/switches",
                    new CardSwitchesGetUriParams
                    {
                        CardNumber = Data.Value.CardNumber,
                    }
                ));

            // On a failed fetch the three switch properties are never set, which also keeps
            // IsStarted from enabling Save.
            if (!cardSwitches.HasData())
            {
                return false;
            }

            // A switch missing from the response or any state other than "on" all
            // read as off, so saving afterwards would post "off" for that switch.
            Data["IsAtmEnabled"] = cardSwitches.Data?.FirstOrDefault(x => x.SwitchKind.Equals("enable-atm"))?.SwitchState.Equals("on") ?? false;
            Data["IsPosEnabled"] = cardSwitches.Data?.FirstOrDefault(x => x.SwitchKind.Equals("enable-pos"))?.SwitchState.Equals("on") ?? false;
            Data["IsVposEnabled"] = cardSwitches.Data?.FirstOrDefault(x => x.SwitchKind.Equals("enable-vpos"))?.SwitchState.Equals("on") ?? false;

            return true;
        }
    }
}
