/*
 * Drives a wizard for ordering a replacement payment card. InitializeAsync takes the card and its
 * arrangement from the navigation parameters. StartAsync then runs the page tasks, which load the
 * replacement reasons, the replacement fee and a postal delivery address from the session party.
 * GotoAddressCommand moves on to the confirm page, and SubmitCommand posts the replacement order.
 * InitializeAsync must fill Data and Arrangement before StartAsync, because the fee task reads
 * Arrangement.ArrangementNumber.
 */
using Newtonsoft.Json.Linq;
using BelneTo.DEM.AccountData.Usecases.AccountDetails;
using BelneTo.DEM.Components;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.Rest.ArrangementAPI;
using BelneTo.Rest.ArrangementAPI.DataContracts;
using BelneTo.Rest.ArrangementAPI.DataContracts.Models;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.DialogAPI.DataContracts.Models.Classifications;
using BelneTo.Rest.DeviceAPI;
using BelneTo.Rest.DeviceAPI.DataContracts;
using BelneTo.Rest.DeviceAPI.DataContracts.Models;
using BelneTo.Rest.LocationAPI.DataContracts.Models;
using BelneTo.Rest.OfferAPI.DataContracts;
using BelneTo.Rest.OfferAPI.DataContracts.Models;
using BelneTo.Rest.OrderAPI.DataContracts.Models;
using BelneTo.Rest.PartyAPI;
using BelneTo.Rest.PartyAPI.DataContracts.Models;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using PostalAddress = BelneTo.Rest.PartyAPI.DataContracts.Models.PostalAddress;

namespace BelneTo.DEM.AccountData.Usecases.CardReIssue
{
    /// <summary>
    /// Keeps the card, the chosen reason and the delivery address as shared state, which the page
    /// tasks fill and the submit command reads.
    /// </summary>
    public class CardReIssueViewModel : PageWizardViewModel
    {

        public CardReIssueViewModel()
        {
            PageTitle = App.Translation["accountdata_card_re_issue"];
            // The three loaders are only registered here. They run later, when StartAsync calls
            // ExecuteAllPageTasksAsync.
            AddPageTask(GetReissueingReason);
            AddPageTask(GetCardReissueFee); 
            AddPageTask(GetParty);
            Country = App.Config.FactoryConfig_DefaultCountry;
            // Fills the page-size query parameter of all four location URIs, so with 1000 each one
            // ends in "page-size=1000".
            pageSize = 1000;
        }

        #region URLS

        /// <summary>
        /// Used only by MunicipalitiesUri, as its Country filter.
        /// </summary>
        protected string Country;
        protected int pageSize;


        public string PlacesUri
        {
            // string.Format replaces only {0}. The $Input$ and $BookmarkName$ tokens stay in the
            // returned string literally.
            get { return string.Format("v1/location/places?AdministrativeDivisionCode=$Input$&Place=$BookmarkName$&page-size={0}",pageSize); }
        }

        public string MunicipalitiesUri
        {
            get { return string.Format("v1/location/administrative-divisions?Country={0}&Name=$BookmarkName$&page-size={1}", Country,pageSize); }
        }

        public string StreetsUri
        {
            get { return string.Format("v1/location/streets?place-code=$Input$&page-size={0}", pageSize); }
        }

        public string StreetCodesUri
        {
            get { return string.Format("v1/location/streets?street-code=$Input$&page-size={0}",pageSize); }
        }

        #endregion

        #region Commands

        protected override void InitiateCommands()
        {
            // Both commands are created before the base call, so they exist by the time
            // base.InitiateCommands runs.
            SubmitCommand = CreateDelegateCommand<object>(ReissueCard);
            GotoAddressCommand = CreateDelegateCommand<object>(GotoAddress);
            base.InitiateCommands();
        }
        #endregion
        #region InitializeAsync

        public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            // Any other parameter type, or null, leaves Data unset, so StartAsync later returns
            // false. The method itself still reports true.
            if (navigationParameters is AccountDetailsNavigationParams Params)
            {
                bool resultOut;
                // All of IsCard being true, a PaymentCard and an Arrangement are needed. If any
                // one is missing, neither property is set, so Data is never set without
                // Arrangement.
                if (Params.Data != null && Params.Data.TryGetPropertyValue("IsCard", out resultOut) && resultOut
                     && Params.Data.TryGetProperty<PaymentCard>("PaymentCard", out PaymentCard card)
                     && Params.Data.TryGetProperty<Arrangement>("Arrangement", out Arrangement arrangement)
                    )
                {
                    Arrangement = arrangement;
                    Data = new DataObject<PaymentCard>(card);
                    PageSubtitle = Data.Value.MaskedCardNumber;
                }
            }
            return Task.FromResult(true);
        }

        public DataObject<PaymentCard> Data { get; set; }

        public Arrangement Arrangement { get; set; }

        public async override Task<bool> StartAsync()
        {
            // Without a card nothing is loaded and the wizard does not start.
            if (Data == null || Data.HasValue() == false)
            {
                return false;
            }
            await ExecuteAllPageTasksAsync();
            return await base.StartAsync();
        } 
        #endregion

        #region ReissueingReasons
        public DataListObject<ClassificationValue> ReissueingReasons
        {
            get { return GetValue<DataListObject<ClassificationValue>>(); }
            set { SetValue(value); }
        }

        public DataObject<ClassificationValue> SelectedReissueingReason
        {
            get { return GetValue<DataObject<ClassificationValue>>(); }
            set { SetValue(value); }
        }

        protected virtual async Task<bool> GetParty()
        {
            bool result = false;
            var partyObj = App.Session.GetData<Party>();
            // Only contact points with an address, method "postal" and usage "delivery" qualify.
            // If several match, the last one wins.
            var contactPoint = partyObj?.ContactPoints?.LastOrDefault(x => x.Address != null && x.Method.Equals("postal") && x.Usage.Equals("delivery"));
            // The address must be the PartyAPI PostalAddress type named in the alias above.
            // Otherwise nothing is prefilled and the task returns false.
            if(contactPoint?.Address is PostalAddress adress)
            {
                // Only place, street and street number are prefilled.
                // SelectedAdministrativeDivision is left as it was.
                SelectedPlace = new Place() { Name = adress.Locality, PostalCode= adress.PostalCode, PlaceCode=adress.LocalityCode };
                SelectedStreet = new Street() { Name = adress.Street, StreetCode = adress.StreetCode };
                SelectedStreetNumber = adress.StreetNumber;
                result = true;
            }
            return await Task.FromResult(result);
        }
        protected virtual async Task<bool> GetReissueingReason()
        {
            var output = false;
            var result = new DataListObject<ClassificationValue>();
            var classification = await App.ResolveService<IApiClient>().GetAsync<ClassificationCodes>("v1/order/classifications/card-replacement-reason", false);
            if (classification.HasData())
            {
                // Each classification value is wrapped in its own DataObject, so the list holds
                // one entry per reason.
                result.CollectionData = new RangedObservableCollection<DataObject<ClassificationValue>>(classification.Data.Values.Select(x => new DataObject<ClassificationValue>(x)));
                output = true;
            }
            // This is assigned even when the call fails, so the bound list is empty rather than
            // null.
            ReissueingReasons= result;
            return output;
        }
        #endregion

        #region ReissueCard

        /// <summary>
        /// Set in InitiateCommands to run ReissueCard.
        /// </summary>
        public Command SubmitCommand { get; protected set; } = null;

        public Command GotoAddressCommand { get; protected set; } = null;

        /// <summary>
        /// Orders the replacement of the card and reports the bank's answer, then returns to where
        /// the wizard started.
        /// </summary>
        protected virtual async Task<bool> ReissueCard(object parametar)
        {
            // The request runs under a loading indicator showing the "core_sending" text. The card
            // number becomes CardId, the cardholder name becomes the first embossing line, and the
            // literal of the chosen reason becomes the replacement reason.
            var result = await App.Device.SetLoadingAsync(() => App.ResolveService<IApiClient>().PostAsync<CommandResult, RequestCardReplacementCommand>(
                "v1/order/orders/card-replacements", new RequestCardReplacementCommand
                {
                    CardId = Data.Value.CardNumber,
                    EmbossementLine1 = Data.Value.CardholderName,
                    ReplacementReason = SelectedReissueingReason?.Value.Literal,
                    Description = "Card replacement requested from mobile."
                }), App.Translation.Translate("core_sending"));
            // On failure no message is shown and the user stays on the current page.
            if (!result.HasData())
            {
                return false;
            }
            await App.Device.DisplayMessageAsync(App.Translation.Translate("accountdata_card_reissue_sent"), App.Translation.Translate("core_info"));
            // Returns to the parent page with a new, empty AccountDetailsNavigationParams.
            await App.Navigation.NavigateToParentAsync(new AccountDetailsNavigationParams());
            return true;
        }

        protected virtual async Task<bool> GotoAddress(object parametar)
        {
            // Casts the navigation service to the wizard interface and passes this view model
            // together with the target page name. The command's result is the Success flag.
            var result = await ((INavigationServiceWizard <MultiPageViewModel>)App.Navigation).NavigateToAsync(this, "CardReIssueConfirmPage");
            return result.Success;
        }
        #endregion

        #region CardReissueFee
        public string CardReissueFee
        {
            get { return GetValue<string>(); }
            set { SetValue(value); }
        }

        #endregion

        #region AdministrativeDivision

        public AdministrativeDivision SelectedAdministrativeDivision
        {
            get { return GetValue<AdministrativeDivision>(); }
            set { SetValue(value); }
        }

        public Place SelectedPlace
        {
            get { return GetValue<Place>(); }
            set { SetValue(value); }
        }

        public Street SelectedStreet
        {
            get { return GetValue<Street>(); }
            set { SetValue(value); }
        }

        public string SelectedStreetNumber
        {
            get { return GetValue<string>(); }
            set { SetValue(value); }
        }

        #endregion

       protected virtual async Task<bool> GetCardReissueFee()
        {
            // The fee is calculated for the card's arrangement with service code
            // "replacement-fee".
            var feeCalculationResult = await App.ResolveService<IApiClient>().PostAsync<ServiceFeeCalculation, ServiceFeeRequest>(new RequestData<ServiceFeeRequest>("v1/offer/calculations/service-fee", new ServiceFeeRequest()
            {
                ArrangementNumber = Arrangement.ArrangementNumber,
                ServiceCode = "replacement-fee"
            }));

            if (feeCalculationResult.HasData())
            {
                // If the call returns data but no fee amount, the fee shows the value from
                // Global.GetUnknowValue() instead of a formatted amount.
                this.CardReissueFee= feeCalculationResult.Data?.FeeAmount?.FormatCurrencyAmount() ?? Global.GetUnknowValue();
                return true;
            }
            else
            {
                // CardReissueFee is left unchanged when no data comes back.
                return false;
            }
        }
    }
}
