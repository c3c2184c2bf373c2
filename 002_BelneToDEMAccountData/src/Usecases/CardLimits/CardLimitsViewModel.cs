/*
 * Shows and edits the spending limits of one payment card. InitializeAsync takes the card and its
 * product code from account-details navigation parameters. StartAsync then fetches the card's
 * limits from the entitlements card-access endpoint and wraps them in a LimitListContainer.
 * SaveCommand posts each non-null command from that container's LimitCommands back to the same
 * route in parallel, then shows a translated info or warning message on the main thread and
 * navigates back. StartAsync loads nothing until InitializeAsync has set Data.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.Rest.Common;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.DeviceAPI.DataContracts.Models;
using BelneTo.Rest.EntitlementsAPI.DataContracts;
using BelneTo.Rest.EntitlementsAPI.DataContracts.Models;
using BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams;
using BelneTo.DEM.AccountData.Usecases.AccountDetails;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace BelneTo.DEM.AccountData.Usecases.CardLimits
{
    public class CardLimitsViewModel : PageViewModel
    {
        /// <summary>
        /// The title comes from the translation table, and the empty view stays hidden until
        /// StartAsync has a response to judge.
        /// </summary>
        public CardLimitsViewModel()
        {
            this.PageTitle = App.Translation["accountdata_card_limits"];
            this.ShowEmptyView = false;
        }

        public Command SaveCommand { get; protected set; }

        protected override void InitiateCommands()
        {
            base.InitiateCommands();
            // The result of CreateDelegateCommand is cast to Command<object>; the command runs
            // Save and is gated by CanSave.
            SaveCommand = (Command<object>)CreateDelegateCommand<object>(Save, CanSave);
        }

        /// <summary>
        /// Always allows saving; Save itself decides whether anything is sent.
        /// </summary>
        protected virtual bool CanSave(object parametar)
        {
            return true;
        }

        /// <summary>
        /// Builds one deferred post per non-null limit command, all using the card number as the
        /// route parameter, and runs them together. The user sees the "sent" message when at least
        /// one command was posted and all posts finished. The "no limits set" warning appears when
        /// CardLimitList, its commands, or every command is null. Returns true at once, without
        /// waiting for the dialog or navigation.
        /// </summary>
        protected virtual async Task<bool> Save(object parametar)
        {
            bool sent = false;
            if (this.CardLimitList != null && CardLimitList.LimitCommands != null)
            {

                CardLimitsSetLimitUriParams uriParams = new CardLimitsSetLimitUriParams()
                {
                    CardNumber = this.Data.Value.CardNumber
                };

                // The lambdas hold back each call, so none starts before Task.WhenAll invokes them
                // all.
                var setLimitCommands = new List<Func<Task<bool>>>();
                foreach (var cmd in CardLimitList.LimitCommands.Where(t => t != null))
                {
                    setLimitCommands.Add(() =>SetLimitsAsync(uriParams, cmd));
                }
                if (setLimitCommands.Any())
                { 
                   // ConfigureAwait(false) lets execution resume off the UI thread, so the dialog
                   // and navigation below are marshalled with BeginInvokeOnMainThread. sent
                   // records that the posts ran to completion, not the bool each one returned.
                   await Task.WhenAll(setLimitCommands.Select(t => t.Invoke())).ConfigureAwait(false);
                   sent = true;
                } 

            }

            Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
            {
                if (sent)
                {
                    await base.App.Device.DisplayMessageAsync(this.App.Translation.Translate("accountdata_card_limits_sent"), this.App.Translation.Translate("core_info"), null);
                }
                else
                {
                    await this.App.Device.DisplayMessageAsync(this.App.Translation.Translate("accountdata_card_limits_set_no"), this.App.Translation.Translate("core_warning"), null);
                }
                // Navigation back follows either message, so the page closes whether or not
                // anything was sent.
                await this.App.Navigation.NavigateBackAsync(null);

            });

            return true;
        }

        /// <summary>
        /// Posts one limit command to the card-access limits route, where RouteParams fills
        /// {card-number}. Returns true only when the CommandResult response carries data.
        /// </summary>
        protected virtual async Task<bool> SetLimitsAsync(CardLimitsSetLimitUriParams uriParams, SetLimitCommand data)
        {
           var result = await App.ResolveService<IApiClient>().PostAsync<CommandResult, SetLimitCommand>(
            new RequestData<SetLimitCommand>("v1/entitlements/card-access/{card-number}/limits", data)
            {
                RouteParams = uriParams
            });
            return result.HasData() ? true : false;
        }

        /// <summary>
        /// Data is set only when the parameters are AccountDetailsNavigationParams whose Data bag
        /// is non-null, has IsCard set to true and holds a PaymentCard. Otherwise Data keeps its
        /// previous value. The subtitle shows the masked number, while CardNumber is used for the
        /// API routes.
        /// </summary>
        public override async Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            if(navigationParameters is AccountDetailsNavigationParams parameters)
            {
                if(parameters.Data != null && parameters.Data.TryGetPropertyValue<bool>("IsCard",out bool isCard) && isCard && parameters.Data.TryGetProperty<PaymentCard >("PaymentCard",out PaymentCard paymentCard)){
                    this.Data = new Core.Models.DataObject<PaymentCard>(paymentCard);
                    this.CardProductCode = parameters.Data.GetStringValue("CardProductCode");
                    this.PageSubtitle = this.Data.Value.MaskedCardNumber;
                } 
            }    
            return await Task.FromResult(true);
        }

        public DataObject<PaymentCard> Data {get;set;}


        public LimitListContainer CardLimitList
        {
            get => this.GetValue<LimitListContainer>(nameof(CardLimitList));
            set => this.SetValue<LimitListContainer>(value, nameof(CardLimitList));
        }

        public List<LimitGroupContainer> PredefinedLimits
        {
            get => this.GetValue<List<LimitGroupContainer>>(nameof(PredefinedLimits));
            set => this.SetValue<List<LimitGroupContainer>>(value, nameof(PredefinedLimits));
        }

        public string CardProductCode { get; set; }

        public bool ShowEmptyView
        {
            get => this.GetValue<bool>(nameof(ShowEmptyView));
            set => this.SetValue<bool>(value, nameof(ShowEmptyView));
        }

        /// <summary>
        /// Loads the card's limits. A failed response or an empty list shows the empty view.
        /// </summary>
        public override async Task<bool> StartAsync()
        {

            // Without a card from InitializeAsync there is no card number to query, so nothing is
            // loaded and false is returned.
            if(this.Data == null || !this.Data.HasValue())
            {
                return false;
            }

            var apiClient = App.ResolveService<IApiClient>();

            ResponseData<List<Limit>> cardLimits = await apiClient.GetAsync<List<Limit>, CardLimitsGetListUriParams>(new RequestData<CardLimitsGetListUriParams>("v1/entitlements/card-access/{card-number}/limits", new CardLimitsGetListUriParams()
            {
                CardNumber = this.Data.Value.CardNumber
            }));


            if (cardLimits.HasData())
            {
                if (cardLimits.Data.Any())
                {
                    // The container receives the limits, the session user id, whether the card
                    // status is exactly "valid", the holder id and the configured local currency.
                    this.CardLimitList = new LimitListContainer(cardLimits.Data, this.App.Session.UserId, Data.Value.CardStatus == "valid", Data.Value.HolderId,  this.App.Config.FactoryConfig_Local_Currency);
                    this.ShowEmptyView = cardLimits.Data is null || (!cardLimits.Data.Any());
                    
                }else
                {
                    // An empty list still gets a container, so Save later finds a non-null
                    // CardLimitList.
                    this.CardLimitList = new LimitListContainer(cardLimits.Data, this.App.Session.UserId, Data.Value.CardStatus == "valid", Data.Value.HolderId, App.Config.FactoryConfig_Local_Currency);
                    this.ShowEmptyView = true;
                }
            }
            else
            {
                // When the response has no data, CardLimitList is left unchanged and only the
                // empty view is shown; the method still returns true.
                this.ShowEmptyView = true;
            }
            return true;
        }

        List<Limit> GetMockData()
        {
            var allowed = 500_000;
            var used = 100_000;
            var available = 400_000;
            var ret = new List<Limit>();
            ret.Add(new Limit()
            {
                LimitId = "CL-123457",
                PeriodReset = DateTime.Now.AddMonths(3),
                LimitGroup = "domestic-2",
                Condition = new LimitCondition()
                {
                    Kind = "period-limit",
                    Period = "P7D",
                    Amount = allowed,
                    Count = 50,
                    Currency = "RSD",
                    Service = "withdrawal",
                    Channel = "any",
                },
                Usage = new LimitUsage()
                {
                    UsedAmount = used,
                    RemainingAmount = available,
                    UsedCount = 11,
                    RemainingCount = 39
                }
            });
            return ret;
        }
    }
}
