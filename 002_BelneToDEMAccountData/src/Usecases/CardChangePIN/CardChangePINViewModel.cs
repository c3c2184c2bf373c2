/*
 * View model for the card PIN change wizard. InitializeAsync picks the card and its arrangement
 * out of the navigation parameters, and StartAsync refuses to run without a card, then loads the
 * PIN change fee before the base start. The entry and confirm commands open the wizard pages,
 * passing this view model along. SubmitChangePin posts CardPinNewEntry for the card number, shows
 * a confirmation and returns to the parent page. Bound values go through GetValue and SetValue
 * under their property names.
 */
using BelneTo.DEM.AccountData.Usecases.AccountDetails;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.Rest.ArrangementAPI.DataContracts.Models;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.DeviceAPI.DataContracts.Models;
using BelneTo.Rest.DeviceAPI.DataContracts.UriParams;
using BelneTo.Rest.OfferAPI.DataContracts.Models;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace BelneTo.DEM.AccountData.Usecases.CardChangePIN
{
    public class CardChangePINViewModel: PageWizardViewModel
    {
        /// <summary>
        /// Ctor
        /// </summary>
        public CardChangePINViewModel()
        {
            PageTitle = App.Translation["accountdata_card_change_pin"];
        }

        protected override void InitiateCommands()
        {
            // Each command wraps the matching protected method, so subclasses can override the
            // behaviour without rebinding.
            SubmitCommand = CreateDelegateCommand<object>(SubmitChangePin);
            GotoChangePinEntryPageCommand = CreateDelegateCommand<object>(GotoChangePinEntryPage);
            GotoChangePinConfirmPageCommand = CreateDelegateCommand<object>(GotoChangePinConfirmPage);
            base.InitiateCommands();
        }
        
        public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            // The card is taken only when the parameters carry IsCard true and hold both a
            // PaymentCard and an Arrangement; otherwise Data stays null and StartAsync returns
            // false.
            if (navigationParameters is AccountDetailsNavigationParams sp)
            {
                if (sp.Data != null && sp.Data.TryGetPropertyValue<bool>("IsCard", out var isC) && isC)
                {
                    if (sp.Data.TryGetProperty(nameof(PaymentCard), out PaymentCard paymentCard) &&
                        sp.Data.TryGetProperty(nameof(Arrangement), out Arrangement arrangement))
                    {
                        Arrangement = arrangement;
                        Data = new DataObject<PaymentCard>(paymentCard);
                        // The subtitle shows the masked number, never the full CardNumber that is
                        // used for the request.
                        PageSubtitle = Data.Value.MaskedCardNumber;
                    }
                }
            }

            // Initialization reports success even when no card was found; that case is rejected in
            // StartAsync.
            return Task.FromResult(true);
        }


        public DataObject<PaymentCard> Data { get; set; }
        public Arrangement Arrangement { get; set; }


        public async override Task<bool> StartAsync()
        {
            if (Data == null || !Data.HasValue())
            {                
                return false;
            }
            // The fee lookup's own result is ignored, so a failed lookup still lets the wizard
            // start with CardPinChangeFee unset.
            await Task.WhenAll(GetCardPinChangeFee());
            return await base.StartAsync();
        }


        /// <summary>
        /// Command to submit change pin
        /// </summary>
        public Command SubmitCommand
        {
            get;
            protected set;
        }
        public Command GotoChangePinEntryPageCommand
        {
            get;
            protected set;
        }
        public Command GotoChangePinConfirmPageCommand
        {
            get;
            protected set;
        }


        /// <summary>
        /// Sends the new PIN for the card and reports the bank's answer, then returns to where the
        /// wizard started.
        /// </summary>
        protected virtual async Task<bool> SubmitChangePin(object parametar)
        {
            // SetLoadingAsync shows the "core_sending" text while the post runs, and RouteParams
            // fill the {card-number} placeholder with the card number.
            var result = await App.Device.SetLoadingAsync(() => App.ResolveService<IApiClient>().PostAsync<CommandResult, SetPaymentCardPinCommand>(
                new RequestData<SetPaymentCardPinCommand>("v1/device/payment-cards/{card-number}/pin", new SetPaymentCardPinCommand { NewPin = CardPinNewEntry })
                {
                    RouteParams = new PaymentCardsSetPinUriParams { CardNumber = Data.Value.CardNumber }
                }), App.Translation.Translate("core_sending"));
            // A reply without data ends with false, with no message and no navigation, so the user
            // stays on the current page.
            if (!result.HasData())
            {
                return false;
            }
            await App.Device.DisplayMessageAsync(App.Translation.Translate("accountdata_card_change_pin_sent"), App.Translation.Translate("core_info"));
            // The parent is reached with fresh empty parameters rather than the ones the wizard
            // was opened with.
            await App.Navigation.NavigateToParentAsync(new AccountDetailsNavigationParams());
            return true;
        }
        protected virtual async Task<bool> GotoChangePinEntryPage(object parametar)
        {
            // This view model is passed along with the page name, and the outcome is the
            // navigation result's Success flag.
            var result = await NavigationService.NavigateToAsync(this,nameof(CardChangePINEntryPage));
            return result.Success;
        }
        protected virtual async Task<bool> GotoChangePinConfirmPage(object parametar)
        {
            var result = await NavigationService.NavigateToAsync(this, nameof(CardChangePINConfirmPage));
            return result.Success;
        }

        
        public bool UserAgreement
        {
            get => GetValue<bool>(nameof(UserAgreement));
            set => SetValue(value, nameof(UserAgreement));
        }

        public string CardPinChangeFee
        {
            get => GetValue<string>(nameof(CardPinChangeFee));
            set => SetValue(value, nameof(CardPinChangeFee));
        }

        /// <summary>
        /// This is the value SubmitChangePin sends as NewPin.
        /// </summary>
        public string CardPinNewEntry
        {
            get => GetValue<string>(nameof(CardPinNewEntry));
            set => SetValue(value, nameof(CardPinNewEntry));
        }

        public string CardPinNewEntryRepeat
        {
            get => GetValue<string>(nameof(CardPinNewEntryRepeat));
            set => SetValue(value, nameof(CardPinNewEntryRepeat));
        }

        protected virtual async Task<bool> GetCardPinChangeFee()
        {
            // Arrangement is read without a null check; InitializeAsync sets it together with
            // Data, and StartAsync only calls this when Data is set.
            var calculation = await App.ResolveService<IApiClient>().PostAsync<ServiceFeeCalculation, ServiceFeeRequest>(
            new RequestData<ServiceFeeRequest>("v1/offer/calculations/service-fee", new ServiceFeeRequest
            {
                ArrangementNumber = Arrangement.ArrangementNumber,
                ServiceCode = "pin-change"
            }));
            if (calculation.HasData())
            {
                // A missing calculation or fee amount shows the Global unknown-value text instead
                // of an amount.
                CardPinChangeFee = calculation.Data?.FeeAmount?.FormatCurrencyAmount() ?? Global.GetUnknowValue();
                return true;
            }
            return false;
        }

    }
}
