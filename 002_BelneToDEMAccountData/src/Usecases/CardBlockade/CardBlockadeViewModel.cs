/*
 * Drives a wizard page for blocking a payment card, temporarily or permanently. InitializeAsync
 * takes the account and card from the navigation parameters, and StartAsync then builds the
 * block-type options and runs the registered page task that loads blockade reasons; both lists
 * depend on whether the card status is "valid". A temporary block is confirmed and posted straight
 * away, and the page then navigates back. Any other block type opens CardPermanentBlockadePage,
 * passing this same view model. There the chosen address is written to the party's postal delivery
 * contact point, by registering a new one or modifying the last existing one, before the permanent
 * blockade is posted.
 */
using BelneTo.DEM.AccountData.Usecases.AccountDetails;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.Rest.AccountDataAPI.DataContracts;
using BelneTo.Rest.AccountDataAPI.DataContracts.UriParams;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.DialogAPI.DataContracts.Models.Classifications;
using BelneTo.Rest.DeviceAPI.DataContracts.Models;
using BelneTo.Rest.DeviceAPI.DataContracts.UriParams;
using BelneTo.Rest.LocationAPI.DataContracts.Models;
using BelneTo.Rest.LocationAPI.DataContracts.UriParams;
using BelneTo.Rest.OrderAPI.DataContracts.Models;
using BelneTo.Rest.OrderAPI.DataContracts.UriParams;
using BelneTo.Rest.PartyAPI.DataContracts.Models;
using BelneTo.Rest.PartyAPI.DataContracts.UriParams;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Coordinates = BelneTo.Rest.PartyAPI.DataContracts.Models.Coordinates;
using Party = BelneTo.Rest.PartyAPI.DataContracts.Models.Party;

namespace BelneTo.DEM.AccountData.Usecases.CardBlockade
{
    public class CardBlockadeViewModel : PageWizardViewModel
    {
        /// <summary>
        /// Starts as the configured default country. It fills the municipalities query and is also
        /// written as the Country of the postal address sent for a permanent blockade.
        /// </summary>
        protected string Country;
        /// <summary>
        /// Set to 1000 in the constructor. The URI properties read it on every get, so a later
        /// change affects all queries built after it.
        /// </summary>
        protected int pageSize;

        /// <summary>
        /// string.Format fills only the page size here; the $Input$ and $BookmarkName$ tokens stay
        /// in the string as literal text. With pageSize 1000 this yields
        /// "...&amp;Place=$BookmarkName$&amp;page-size=1000".
        /// </summary>
        public string PlacesUri { get => string.Format("v1/location/places?AdministrativeDivisionCode=$Input$&Place=$BookmarkName$&page-size={0}", pageSize); }

        /// <summary>
        /// Same pattern, but the Country field also goes into the query string, so its value at the
        /// time of the read is what the query carries.
        /// </summary>
        public string MunicipalitiesUri { get => string.Format("v1/location/administrative-divisions?Country={0}&Name=$BookmarkName$&page-size={1}", Country, pageSize); }

        /// <summary>
        /// Queries streets by place code. The same endpoint is used by StreetCodesUri with a
        /// street-code filter instead.
        /// </summary>
        public string StreetsUri { get => string.Format("v1/location/streets?place-code=$Input$&page-size={0}", pageSize); }

        public string StreetCodesUri { get => string.Format("v1/location/streets?street-code=$Input$&page-size={0}", pageSize); }

        public CardBlockadeViewModel()
        {
            PageTitle = App.Translation["accountdata_card_blockade"];
            BlockTypeList = new ObservableCollection<KeyValuePair<string, string>>();
            BlockadeReasons = new DataListObject<ClassificationValue>();
            Country = App.Config.FactoryConfig_DefaultCountry;
            pageSize = 1000;

            // Registers the reason loader as a page task. StartAsync runs it, after the card is
            // known, so the reason filter can read Data.
            AddPageTask(GetBlockadeReasons);
        }

        protected override void InitiateCommands()
        {
            // The temporary submit and the permanent submit are separate commands. SubmitCommand
            // may still route a permanent choice onward to the permanent page.
            SubmitCommand = CreateDelegateCommand<object>(BlockCard);
            SelectBlockTypeCommand = CreateDelegateCommand<object>(SelectBlockType);
            SubmitPermanentCommand = CreateDelegateCommand<object>(BlockPermanentCard);

            base.InitiateCommands();
        }

        /// <summary>
        /// Always reports success, even when the parameters don't match. In that case Data stays
        /// null and StartAsync returns false.
        /// </summary>
        public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            if (navigationParameters is AccountDetailsNavigationParams Params)
            {
                // The card is accepted only when the account carries IsCard set to true and a
                // PaymentCard property. Account and Data are then set together.
                if (Params.Data != null && Params.Data.TryGetPropertyValue("IsCard", out bool isCard) && isCard && Params.Data.TryGetProperty("PaymentCard", out PaymentCard paymentCard))
                {
                    Account = Params.Data;
                    Data = new DataObject<PaymentCard>(paymentCard);
                    PageSubtitle = Data.Value.MaskedCardNumber;
                }
            }

            return Task.FromResult(true);
        }

        public DataObject<Account> Account { get; set; }

        public DataObject<PaymentCard> Data { get; set; }

        public override async Task<bool> StartAsync()
        {
            // Guards SetBlockTypes and the reason filter, which both read Data.Value.CardStatus
            // without a null check.
            if (Data == null || !Data.HasValue())
                return false;

            // The block types are built before the page tasks run. Both use the same "valid"
            // status test, so the options and the reasons agree.
            SetBlockTypes();
            await ExecuteAllPageTasksAsync();

            return await base.StartAsync();
        }

        public DataListObject<ClassificationValue> BlockadeReasons
        {
            get
            {
                return GetValue<DataListObject<ClassificationValue>>();
            }
            set
            {
                SetValue(value);
            }
        }

        public DataObject<ClassificationValue> SelectedBlockadeReason
        {
            get
            {
                return GetValue<DataObject<ClassificationValue>>();
            }
            set
            {
                SetValue(value);
            }
        }

        /// <summary>
        /// Fetches the card-blockade-reason classifications and keeps only those that fit the card.
        /// A card with status "valid" keeps values whose Literal contains "temporary", in any
        /// casing; any other status keeps those containing "permanent". Returns true whenever the
        /// response had data, even if the filter leaves no reasons.
        /// </summary>
        protected virtual async Task<bool> GetBlockadeReasons()
        {
            bool output = false;

            DataListObject<ClassificationValue> result = new DataListObject<ClassificationValue>();

            ResponseData<ClassificationCodes> classification = await App.ResolveService<IApiClient>().GetAsync<ClassificationCodes>("v1/order/classifications/card-blockade-reason");

            if (classification.HasData())
            {
                result.CollectionData = new RangedObservableCollection<DataObject<ClassificationValue>>(
                    classification.Data.Values.Where(classificationValue => Data.Value.CardStatus == "valid" 
                        ? classificationValue.Literal.Contains("temporary", System.StringComparison.OrdinalIgnoreCase)
                        : classificationValue.Literal.Contains("permanent", System.StringComparison.OrdinalIgnoreCase))
                    .Select(x => new DataObject<ClassificationValue>(x)));

                output = true;
            }

            // The list is assigned even when the request returns no data, so a failed load shows
            // an empty list instead of a stale one; HasCollectionData tells whether it holds reasons.
            result.HasCollectionData = result.CollectionData != null && result.CollectionData.Any();
            BlockadeReasons = result;

            return output;
        }

        public Command SubmitCommand { get; protected set; }
        public Command SelectBlockTypeCommand { get; protected set; }
        public Command SubmitPermanentCommand { get; protected set; }

        /// <summary>
        /// A null parameter falls back to "temporary_blockade". Otherwise the parameter's
        /// ToString() result becomes the selected type as it is.
        /// </summary>
        protected virtual async Task<bool> SelectBlockType(object parametar)
        {
            SelectedBlockType = parametar?.ToString() ?? "temporary_blockade";

            return await Task.FromResult(true);
        }

        protected virtual async Task<bool> BlockCard(object parametar)
        {
            // A picked CurrentBlockType wins over any earlier SelectedBlockType. Its Value, such
            // as "temporary_blockade", is the code, and its Key is a translation key.
            if (CurrentBlockType.HasValue)
            {
                SelectedBlockType = CurrentBlockType.Value.Value;
            }

            if (string.IsNullOrWhiteSpace(SelectedBlockType))
            {
                await App.Device.DisplayMessageAsync(App.Translation.Translate("accountdata_invalid_blocade"), App.Translation.Translate("core_alert"));

                return false;
            }

            if (SelectedBlockType == "temporary_blockade")
            {
                // A missing reason is rejected only when reasons were actually loaded. If the list
                // is empty or absent, the blockade goes ahead and BlockCardInner sends an empty
                // reason.
                if (SelectedBlockadeReason == null && BlockadeReasons != null && BlockadeReasons.HasCollectionData)
                {
                    await App.Device.DisplayMessageAsync(App.Translation.Translate("accountdata_invalid_blocade_reason"), App.Translation.Translate("core_alert"));

                    return false;
                }

                bool result = false;

                if (await App.Device.DisplayConfirmAsync(App.Translation.Translate("accountdata_card_blockade_temporary_confirm"), App.Translation.Translate("accountdata_card_blockade")))
                {
                    result = await App.Device.SetLoadingAsync(()=> BlockCardInner(false), App.Translation.Translate("core_sending"));

                    if (result)
                    {
                        await App.Device.DisplayMessageAsync(App.Translation.Translate("accountdata_card_blocade_sent"), App.Translation.Translate("core_info"));
                    }
                }

                // Runs whether the user confirmed or cancelled and whether the post succeeded. It
                // leaves the page in every temporary-block outcome.
                await App.Navigation.NavigateBackAsync();

                return result;
            }
            else
            {
                // Reached for every code other than "temporary_blockade", for example
                // "permanent_blockade". The result reports only whether navigation succeeded;
                // nothing is posted here.
                NavigationResult result = await App.Navigation.NavigateToAsync(this, "CardPermanentBlockadePage");

                return result.Success;
            }
        }

        /// <summary>
        /// The address counts as empty when no administrative division, place or street is chosen,
        /// or the division's name is blank. The street number is not checked.
        /// </summary>
        protected virtual bool IsAddressEmpty()
        {
            if (SelectedAdministrativeDivision == null ||
                string.IsNullOrWhiteSpace(SelectedAdministrativeDivision.Name) ||
                SelectedPlace == null ||
                SelectedStreet == null
                )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks the address, asks for confirmation, then runs the contact-point update and
        /// blockade under a loading indicator. Cancelling and finishing both go to the parent page
        /// with the account details parameters.
        /// </summary>
        protected virtual async Task<bool> BlockPermanentCard(object parametar)
        {
            if (IsAddressEmpty())
            {
                await App.Device.DisplayMessageAsync(App.Translation.Translate("accountdata_fill_all_fields"), App.Translation.Translate("warning"));

                return false;
            }

            // AccountNumber becomes null when Account is null. The same parameters are used on
            // both the cancel path and the finish path.
            var param = new AccountDetailsNavigationParams() { Data = Account, AccountNumber = Account?.Value.AccountNumber };

            if (!await App.Device.DisplayConfirmAsync(App.Translation.Translate("accountdata_card_blockade_permanent_confirm"), App.Translation.Translate("accountdata_card_blockade")))
            {
                await App.Navigation.NavigateToParentAsync(param);

                return false;
            }

            // The message below appears only on success. Failure returns to the parent page
            // without showing any message here.
            bool result = await App.Device.SetLoadingAsync(()=> BlockPermanentCardInner(parametar), App.Translation.Translate("core_sending"));

            if (result)
            {
                await App.Device.DisplayMessageAsync(App.Translation.Translate("accountdata_card_blocade_sent"), App.Translation.Translate("core_info"));
            }

            await App.Navigation.NavigateToParentAsync(param);

            return result;
        }

        /// <summary>
        /// Updates the party's postal delivery address first and posts the permanent blockade only
        /// if that update succeeds. Either contact-point request failing returns false, and in that
        /// case no blockade is sent.
        /// </summary>
        protected virtual async Task<bool> BlockPermanentCardInner(object parametar)
        {
            Party party = App.Session.GetData<Party>();

            // Takes the last contact point that has an address, Method "postal" and Usage
            // "delivery", matched by exact case-sensitive comparison. A null party or empty list
            // gives a null id, which leads to the register branch.
            string deliveryAdressId = party?.ContactPoints?.Where(x => x.Address != null && x.Method.Equals("postal") && x.Usage.Equals("delivery")).LastOrDefault()?.Id;

            IApiClient client = App.ResolveService<IApiClient>();

            // Both branches read SelectedStreet and SelectedPlace without null checks.
            // IsAddressEmpty has already checked that the street and place are set.
            if (string.IsNullOrWhiteSpace(deliveryAdressId))
            {
                // The new contact point is built from the selected street, place and street
                // number. It has zero coordinates, an empty Formatted text, the active language
                // and a single "all" opt-in.
                RegisterContactPointCommand registerContactPointCommand = new RegisterContactPointCommand()
                {
                    ContactPoint = new ContactPoint()
                    {
                        Method = "postal",
                        Usage = "delivery",
                        Address = new PostalAddress()
                        {
                            StreetCode = SelectedStreet.StreetCode,
                            Street = SelectedStreet.Name,
                            StreetNumber = SelectedStreetNumber,
                            PostalCode = SelectedPlace.PostalCode,
                            LocalityCode = SelectedPlace.PlaceCode,
                            Locality = SelectedPlace.Name,
                            Country = Country,
                            AddressCode = SelectedStreet.StreetCode,
                            Coordinates = new Coordinates { Lat = 0, LongProperty = 0 },
                            Kind = "postal-address",
                            Formatted = ""
                        },
                        ContactPreference = new ContactPreference()
                        {
                            PreferredLanguage = App.Translation.GetActiveLanguage(),
                            OptIns = new List<string>() { "all" },
                            OptOuts = new List<string>()
                        }
                    }
                };

                // PartyNumber in RouteParams is meant for the {party-number} segment of the
                // template.
                RequestData<RegisterContactPointCommand> requestRegisterContactPoint =
                    new RequestData<RegisterContactPointCommand>("v1/party/parties/{party-number}/contact-points", registerContactPointCommand)
                {
                    RouteParams = new PartiesRegisterContactPointsUriParams() { PartyNumber = party?.PartyNumber }
                };

                ResponseData<CommandResult, RegisterContactPointCommand> registerContactResponse =
                    await client.PostAsync<CommandResult, RegisterContactPointCommand>(requestRegisterContactPoint);

                // Both a transport error and an error inside the API result count as failure.
                if (registerContactResponse.HasError() || registerContactResponse.HasApiResultError())
                    return false;
            }
            else
            {
                var contactPoint = party.ContactPoints?.Where(t => t.Id == deliveryAdressId).FirstOrDefault();

                var postalAddress = contactPoint?.Address as PostalAddress;

                // Mirrors the register payload but carries the existing Id. The old address is
                // replaced with the newly selected fields, not merged with them.
                var modifyContactPointCommand = new ModifyContactPointCommand()
                {
                    ContactPoint = new ContactPoint()
                    {
                        Id = deliveryAdressId,
                        Method = "postal",
                        Usage = "delivery",
                        Address = new PostalAddress()
                        {
                            StreetCode = SelectedStreet.StreetCode,
                            Street = SelectedStreet.Name,
                            StreetNumber = SelectedStreetNumber,
                            PostalCode = SelectedPlace.PostalCode,
                            LocalityCode = SelectedPlace.PlaceCode,
                            Locality = SelectedPlace.Name,
                            Country = Country,
                            AddressCode = SelectedStreet.StreetCode,
                            Coordinates = new Coordinates { Lat = 0, LongProperty = 0 },
                            Kind = "postal-address",
                            Formatted = ""
                        },
                        ContactPreference = new ContactPreference()
                        {
                            PreferredLanguage = App.Translation.GetActiveLanguage(),
                            OptIns = new List<string>() { "all" },
                            OptOuts = new List<string>()
                        }
                    }
                };

                // Uses the same path template as registration, and is also sent with PostAsync.
                // Here the route parameters also carry the contact point Id.
                RequestData<ModifyContactPointCommand> requestModifyContactPoint = new RequestData<ModifyContactPointCommand>(
                    "v1/party/parties/{party-number}/contact-points", modifyContactPointCommand)
                {
                    RouteParams = new PartiesModifyContactPointUriParams()
                    {
                        PartyNumber = party.PartyNumber,
                        Id = deliveryAdressId
                    }
                };

                ResponseData<CommandResult, ModifyContactPointCommand> modifyContactPointCommandResponse =
                    await client.PostAsync<CommandResult, ModifyContactPointCommand>(requestModifyContactPoint);

                if (modifyContactPointCommandResponse.HasError() || modifyContactPointCommandResponse.HasApiResultError())
                    return false;
            }

            // Runs only after the contact point was registered or modified without error.
            return await BlockCardInner(true);
        }

        /// <summary>
        /// Each pair holds a translation key for display and a block-type code as its value.
        /// SetBlockTypes replaces the whole collection.
        /// </summary>
        public ObservableCollection<KeyValuePair<string, string>> BlockTypeList
        {
            get
            {
                return GetValue<ObservableCollection<KeyValuePair<string, string>>>();
            }
            set
            {
                SetValue(value);
            }
        }

        /// <summary>
        /// Holds a block-type code such as "temporary_blockade". BlockCard overwrites it from
        /// CurrentBlockType when that is set.
        /// </summary>
        public string SelectedBlockType
        {
            get
            {
                return GetValue<string>();
            }
            set
            {
                SetValue(value);
            }
        }

        /// <summary>
        /// Nullable so that "nothing picked" can be told apart. BlockCard then falls back to
        /// SelectedBlockType.
        /// </summary>
        public KeyValuePair<string, string>? CurrentBlockType
        {
            get
            {
                return GetValue<KeyValuePair<string, string>?>();
            }
            set
            {
                SetValue(value);
            }
        }

        public AdministrativeDivision SelectedAdministrativeDivision
        {
            get
            {
                return GetValue<AdministrativeDivision>();
            }
            set
            {
                SetValue(value);
            }
        }

        public Place SelectedPlace
        {
            get
            {
                return GetValue<Place>();
            }
            set
            {
                SetValue(value);
            }
        }

        public Street SelectedStreet
        {
            get
            {
                return GetValue<Street>();
            }
            set
            {
                SetValue(value);
            }
        }

        /// <summary>
        /// Sent as StreetNumber as it is. IsAddressEmpty doesn't require it, so it may be null or
        /// blank.
        /// </summary>
        public string SelectedStreetNumber
        {
            get
            {
                return GetValue<string>();
            }
            set
            {
                SetValue(value);
            }
        }

        /// <summary>
        /// A card with status "valid" gets the temporary option first and then the permanent one.
        /// Any other status gets only the permanent option, for example a card that is already
        /// blocked.
        /// </summary>
        protected virtual void SetBlockTypes()
        {
            ObservableCollection<KeyValuePair<string, string>> result = new ObservableCollection<KeyValuePair<string, string>>();

            if (Data.Value.CardStatus == "valid")
            {
                result.Add(new KeyValuePair<string, string>("accountdata_card_temporary_blockade", "temporary_blockade"));
            }

            result.Add(new KeyValuePair<string, string>("accountdata_card_permanent_blockade", "permanent_blockade"));

            BlockTypeList = result;
        }

        /// <summary>
        /// Posts the blockade order using the card number as CardId. The description text changes
        /// with the flag. Success means only that the response has data.
        /// </summary>
        protected virtual async Task<bool> BlockCardInner(bool isPermanentBlockade)
        {
            IApiClient client = App.ResolveService<IApiClient>();

            ResponseData<CommandResult, InitiateCardBlockadeCommand> result = await client.PostAsync<CommandResult, InitiateCardBlockadeCommand>("v1/order/orders/card-blockades", new InitiateCardBlockadeCommand()
            {
                BlockadeReason = SelectedBlockadeReason?.Value.Literal ?? string.Empty,
                CardId = Data.Value.CardNumber,
                Description = isPermanentBlockade ? "Permanent card blockade initiated from mobile." : "Card blockade initiated from mobile.",
                IsPermanentBlockade = isPermanentBlockade
            });

            return result.HasData();
        }
    }
}
