/*
 * Loads and shows a list of direct-debit items that are either subscriptions or bills, lets the
 * user filter that list, open an item's details and cancel its subscription. The constructor wires
 * a data source and a per-item transform. StartAsync, the projection menu and the filter commands
 * all funnel through GetDirectDebit, which builds request options, stores them in CurrentOptions
 * and runs the data source. CurrentOptions is the shared state: its Kind decides which list is
 * reloaded when the filter opens or closes. Tapping an item sets Data and builds its detail
 * layout, and the cancel command later reads that same Data.
 */
using BelneTo.DEM.Components.Converters;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.DEM.Payment.Models;
using BelneTo.DEM.Payment.Usecases.DirectDebitRegister;
using BelneTo.Rest.BillPresentmentAPI.DataContracts.Models;
using BelneTo.Rest.BillPresentmentAPI.DataContracts.UriParams;
using BelneTo.Rest.Common.DataContracts;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using MenuItem = BelneTo.DEM.Core.Models.MenuItem;

namespace BelneTo.DEM.Payment.Usecases.DirectDebit
{   
    /// <summary>
    /// List page view model whose rows are DirectDebitTransferObject items carrying a Subscription
    /// or a Bill, fetched with DirectDebitDataOptions.
    /// </summary>
    public class DirectDebitViewModel : PageListViewModel<DirectDebitTransferObject, DirectDebitDataOptions>
    {
        /// <summary>
        /// Kept for the cancel POST; the same client is also handed to the data source in the
        /// constructor.
        /// </summary>
        protected readonly IApiClient apiClient;

        protected override string PageTitleKey => "payment_directdebit";

        public DirectDebitViewModel(IApiClient apiClient)
        {
            this.apiClient = apiClient;

            // Built with default options (no kind, no filter), which GetDirectDebitDataOptions
            // turns into a subscription query limited to the "active" status.
            this.DataSource = new DirectDebitDataSource(apiClient, GetDirectDebitDataOptions());
            // Registers TransformTransfer as the item transform, which fills the flat Name,
            // FriendlyName, Status and Amount keys the list cells can bind to.
            this.Transform = TransformTransfer;

            // Two projection entries whose Parametar values are the kind strings this class
            // compares against Global.DIRECT_DEBIT_BILLS, so only the bills entry switches the
            // query to bills.
            ProjectionItems = new List<MenuItem>()
            {
                new MenuItem()
                {
                    Name = "subscriptions",
                    TitleKey="payment_directdebit_subscriptions",
                    Parametar= Global.DIRECT_DEBIT_SUBSCRIPTIONS
                },
                new MenuItem()
                {
                    Name = "bills",
                    TitleKey="payment_directdebit_bills",
                    Parametar= Global.DIRECT_DEBIT_BILLS
                }
            };
        }    

        /// <summary>
        /// Flattens the item into indexer keys. A subscription wins when both parts are set, and an
        /// item with neither gets no keys. For a bill, Name holds the bill id and FriendlyName the
        /// subscription id, so one cell layout serves both kinds. A null amount shows the
        /// unknown-value text instead of a currency string.
        /// </summary>
        protected virtual DataObject<DirectDebitTransferObject> TransformTransfer(DataObject<DirectDebitTransferObject> data)
        {
            if (data.Value.Subscription != null)
            {
                data["Name"] = data.Value.Subscription.IssuerId;
                data["FriendlyName"] = data.Value.Subscription.FriendlyName;
                data["Status"] = data.Value.Subscription.Status;

                data["Amount"] = data.Value.Subscription.Amount?.ToCurrencyString() 
                    ?? Global.GetUnknowValue();
            }
            else
            if(data.Value.Bill != null)
            { 
                data["Name"] = data.Value.Bill.BillId;
                data["FriendlyName"] = data.Value.Bill.SubscriptionId;
                data["Status"] = data.Value.Bill.PaymentStatus;

                data["Amount"] = data.Value.Bill.AmountDue?.ToCurrencyString()
                    ?? Global.GetUnknowValue();
            }        

            return data;
        }


        /// <summary>
        /// Reloads the list for the given kind; any value other than the bills kind loads
        /// subscriptions.
        /// </summary>
        public override async Task<bool> OnShowProjections(string parametar)
        {  
            return await GetDirectDebit(parametar);
        }

        /// <summary>
        /// Assigned in InitiateCommands; the setters are protected so subclasses can replace them.
        /// </summary>
        public Command CloseFilterCommand { get; protected set; }
        public Command ShowFilterCommand { get; protected set; }
        public Command ApplayFilterCommand { get; protected set; }

        public Command GoToDirectDebitRegisterCommand { get; protected set; }
        public Command TappedOnListItemCommand { get; protected set; }

        public Command CancelCommand { get; protected set; }

        /// <summary>
        /// CancelCommand is the only command here with a canExecute check, CanCancel, which depends
        /// on whatever item Data currently holds.
        /// </summary>
        protected override void InitiateCommands()
        {
            base.InitiateCommands();

            this.CloseFilterCommand = this.CreateDelegateCommand<object>(CloseFilter);
            this.ShowFilterCommand = this.CreateDelegateCommand<object>(ShowFilter);
            this.ApplayFilterCommand = this.CreateDelegateCommand<object>(ApplayFilter);

            this.GoToDirectDebitRegisterCommand = this.CreateDelegateCommand<object>(
                GoToDirectDebitRegister);

            this.CancelCommand =  this.CreateDelegateCommand<object>(
                Cancel, 
                canExecute: CanCancel);

            // The tap argument is cast with as, so an argument that is not ItemTappedEventArgs
            // reaches TappedOnListItem as null.
            this.TappedOnListItemCommand = this.CreateAsyncCommand( 
                (arg) => TappedOnListItem(arg as ItemTappedEventArgs));
        }

        /// <summary>
        /// Completes at once with true and loads nothing; the first fetch happens in StartAsync.
        /// </summary>
        public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            return Task.FromResult(true);   
        }

        /// <summary>
        /// Bindable properties backed by GetValue/SetValue. IsFilterActive is set by ApplayFilter
        /// and cleared by CloseFilter, TotalNumber mirrors the data source count, and Filter holds
        /// the form edited on the filter page.
        /// </summary>
        public bool IsFilterActive { get { return GetValue<bool>(); } set { SetValue(value); } }
        public string TotalNumber { get { return GetValue<string>(); } set { SetValue(value); } }
        public DirectDebitFilterData Filter { get { return GetValue<DirectDebitFilterData>(); } set { SetValue(value); } }

        public override async Task<bool> StartAsync()
        {
            // On first start CurrentOptions is null, so the kind is null and the subscription list
            // is loaded; later calls reload whatever kind was last requested.
            return await GetDirectDebit(CurrentOptions?.Kind);
        }

        /// <summary>
        /// Builds the request for one list kind. Only the bills kind gets a bill request; every
        /// other value, null included, gets a subscription request.
        /// </summary>
        protected virtual DirectDebitDataOptions GetDirectDebitDataOptions(string type = null, DirectDebitFilterData filter = null)
        {
            DirectDebitDataOptions output;
            bool useFilter = filter != null;
            if (type == Global.DIRECT_DEBIT_BILLS)
            {
                output = new DirectDebitDataOptions(new BillsGetListForCustomerUriParams());
                if (useFilter)
                {
                    // With all statuses chosen, the bill request asks for the single status "all";
                    // otherwise it sends the Parametar of each selected item of the Filter
                    // property.
                    if (filter.AllStatuses)
                    {
                        output.Request.BillRequest.Statuses = new List<string>(new string[] { "all" });
                    }
                    else
                    {
                        output.Request.BillRequest.Statuses = Filter
                            .GetSelectedItems()?.Select(t => t.Parametar).ToList();
                    }

                    if (!String.IsNullOrWhiteSpace(filter.IssuerName))
                    {
                        output.Request.BillRequest.IssuerName = filter.IssuerName;
                    }
                }                
            }
            else
            {
                // Without a filter, subscriptions default to the "active" status only; choosing
                // all statuses replaces it with an empty list rather than an "all" entry.
                List<String> statuses = new List<string>(new string[] { "active" });
                if (useFilter)
                {
                    if (filter.AllStatuses)
                    {
                        statuses = new List<string>();
                    }
                    else
                    {
                        statuses = Filter.GetSelectedItems()?.Select(t => t.Parametar).ToList();
                    }
                }
                output = new DirectDebitDataOptions(new SubscriptionsGetListUriParams() { Statuses = statuses});
                if (useFilter)
                {
                    if (!String.IsNullOrWhiteSpace(filter.IssuerName))
                    {
                        output.Request.SubscriptionRequest.IssuerName = filter.IssuerName;
                    }
                    // Amount bounds are copied only when positive, so a bound that is 0 or null is
                    // left out of the request; for example AmountLow 0 and AmountHigh 250 send
                    // just the upper bound of 250.
                    if(filter.Request.SubscriptionRequest.AmountHigh != null && 
                        filter.Request.SubscriptionRequest.AmountHigh > 0)
                    {
                        output.Request.SubscriptionRequest.AmountHigh = filter.Request.SubscriptionRequest.AmountHigh;
                    }
                    if (filter.Request.SubscriptionRequest.AmountLow != null &&
                        filter.Request.SubscriptionRequest.AmountLow > 0)
                    {
                        output.Request.SubscriptionRequest.AmountLow = filter.Request.SubscriptionRequest.AmountLow;
                    }
                    // Dates are passed through whenever set, with no check that DateFrom precedes
                    // DateTo.
                    if (filter.Request.SubscriptionRequest.DateFrom != null)
                    {
                        output.Request.SubscriptionRequest.DateFrom = filter.Request.SubscriptionRequest.DateFrom;
                    }
                    if (filter.Request.SubscriptionRequest.DateTo != null)
                    {
                        output.Request.SubscriptionRequest.DateTo = filter.Request.SubscriptionRequest.DateTo;
                    }
                }
            }

            return output;
        }

        /// <summary>
        /// The last options requested; ShowFilter, CloseFilter and StartAsync read its Kind to stay
        /// on the same list.
        /// </summary>
        protected DirectDebitDataOptions CurrentOptions { get;set; }

        protected virtual async Task<bool> GetDirectDebit(string type = null, DirectDebitFilterData filter = null)
        {
            // Stored before executing so the kind is known to later commands even while the fetch
            // is still running.
            CurrentOptions = GetDirectDebitDataOptions(type, filter);
            return await this.ExecuteDataSourceAsync(CurrentOptions);
        }

        protected override void OnExecuteDataSource()
        {
            // Base processing runs first, so TotalCountNumber is current when it is copied into
            // the bindable TotalNumber.
            base.OnExecuteDataSource();

            TotalNumber = this.TotalCountNumber;
        }

        /// <summary>
        /// Sets Data to the tapped item and gives it a kind-specific detail layout before opening
        /// the details page, where the cancel command acts on this same Data.
        /// </summary>
        protected virtual async Task TappedOnListItem(ItemTappedEventArgs arg)  
        {
            var data = arg.Item 
                as DataObject<DirectDebitTransferObject>;

            this.Data = data;
            var settings = new DisplaySettings<DirectDebitTransferObject>();
            // Each DisplayParametar names a property path and a caption key. Status and kind
            // fields use the TranslateValue pattern, dates go through DateToStringConverter, and
            // the amount uses ConvertTo to format currency or fall back to the unknown-value text.
            if (data.Value.Subscription != null)
            {
                settings.AddOrUpdate(new DisplayParametar<DirectDebitTransferObject>()
                {
                    PropertyName = "Subscription.FriendlyName",
                    CaptionTranslationKey = "payment_directdebit_subscription_friendlyName"
                });
                settings.AddOrUpdate(new DisplayParametar<DirectDebitTransferObject>()
                {
                    PropertyName = "Subscription.IssuerId",
                    CaptionTranslationKey = "payment_directdebit_subscription_issuerId"
                });
                settings.AddOrUpdate(new DisplayParametar<DirectDebitTransferObject>()
                {
                    PropertyName = "Subscription.IssuerReference",
                    CaptionTranslationKey = "payment_directdebit_subscription_issuerReference"
                });
                settings.AddOrUpdate(new DisplayParametar<DirectDebitTransferObject>()
                {
                    PropertyName = "Subscription.Status",
                    CaptionTranslationKey = "payment_directdebit_subscription_status",
                    DisplayPattern = "TranslateValue"
                });
                settings.AddOrUpdate(new DisplayParametar<DirectDebitTransferObject>()
                {
                    PropertyName = "Subscription.DebtorAccount",
                    CaptionTranslationKey = "payment_directdebit_subscription_debtorAccount"
                });
                settings.AddOrUpdate(new DisplayParametar<DirectDebitTransferObject>()
                {
                    PropertyName = "Subscription.BillPaymentKind",
                    CaptionTranslationKey = "payment_directdebit_subscription_billPaymentKind",
                    DisplayPattern = "TranslateValue"
                });
                settings.AddOrUpdate(new DisplayParametar<DirectDebitTransferObject>()
                {
                    PropertyName = "Subscription.MandateType",
                    CaptionTranslationKey = "payment_directdebit_subscription_mandateType",
                    DisplayPattern = "TranslateValue"
                });
                settings.AddOrUpdate(new DisplayParametar<DirectDebitTransferObject>()
                {
                    PropertyName = "Amount",
                    CaptionTranslationKey = "payment_directdebit_subscription_amount",
                    ConvertTo = (x) => x.Subscription.Amount?.ToCurrencyString() ?? Global.GetUnknowValue()
                });
                settings.AddOrUpdate(new DisplayParametar<DirectDebitTransferObject>()
                {
                    PropertyName = "Subscription.StartDate",
                    CaptionTranslationKey = "payment_directdebit_subscription_startDate",
                    ValueConverter = new DateToStringConverter()
                });
                settings.AddOrUpdate(new DisplayParametar<DirectDebitTransferObject>()
                {
                    PropertyName = "Subscription.EndDate",
                    CaptionTranslationKey = "payment_directdebit_subscription_endDate",
                    ValueConverter = new DateToStringConverter()
                });
                settings.AddOrUpdate(new DisplayParametar<DirectDebitTransferObject>()
                {
                    PropertyName = "Subscription.EffectiveDate",
                    CaptionTranslationKey = "payment_directdebit_subscription_effectiveDate",
                    ValueConverter = new DateToStringConverter()
                });

                // The details subtitle shows the subscription id here and the bill id in the bill
                // branch; an item with neither part keeps the previous titles and gets an empty
                // layout.
                this.SetSubPageTitles("payment_directdebit_details", data.Value.Subscription.SubscriptionId);
            }
            else
            if(data.Value.Bill != null)
            {
                settings.AddOrUpdate(new DisplayParametar<DirectDebitTransferObject>()
                {
                    PropertyName = "Bill.SubscriptionId",
                    CaptionTranslationKey = "payment_directdebit_biil_subscriptionId"
                });
                settings.AddOrUpdate(new DisplayParametar<DirectDebitTransferObject>()
                {
                    PropertyName = "AmountDue",
                    CaptionTranslationKey = "payment_directdebit_bill_amountDue",
                    ConvertTo = (x) => x.Bill.AmountDue?.ToCurrencyString() ?? Global.GetUnknowValue()
                });
                settings.AddOrUpdate(new DisplayParametar<DirectDebitTransferObject>()
                {
                    PropertyName = "Bill.PaymentStatus",
                    CaptionTranslationKey = "payment_directdebit_bill_paymentStatus",
                    DisplayPattern = "TranslateValue"
                });
                settings.AddOrUpdate(new DisplayParametar<DirectDebitTransferObject>()
                {
                    PropertyName = "Bill.InvoicingDate",
                    CaptionTranslationKey = "payment_directdebit_bill_invoicingDate",
                    ValueConverter = new DateToStringConverter()
                });
                settings.AddOrUpdate(new DisplayParametar<DirectDebitTransferObject>()
                {
                    PropertyName = "Bill.DueDate",
                    CaptionTranslationKey = "payment_directdebit_bill_dueDate",
                    ValueConverter = new DateToStringConverter()
                });
                settings.AddOrUpdate(new DisplayParametar<DirectDebitTransferObject>()
                {
                    PropertyName = "Bill.BillPresentationUrl",
                    CaptionTranslationKey = "payment_directdebit_bill_billPresentationUrl",
                });
                settings.AddOrUpdate(new DisplayParametar<DirectDebitTransferObject>()
                {
                    PropertyName = "Bill.BillReference",
                    CaptionTranslationKey = "payment_directdebit_bill_billReference",
                });
                settings.AddOrUpdate(new DisplayParametar<DirectDebitTransferObject>()
                {
                    PropertyName = "Bill.BillReferenceModel ",
                    CaptionTranslationKey = "payment_directdebit_bill_billReferenceModel",
                });
  
                this.SetSubPageTitles("payment_directdebit_details", data.Value.Bill.BillId);
            }
            // Settings are assigned before BuildDisplayCollection so the rebuilt display
            // collection uses this item's layout.
            this.Data.DisplaySettings = settings;
            this.Data.BuildDisplayCollection();
            
            // Opens the details page with this view model, so that page works on the Data set
            // above.
            var result = await NavigationService.NavigateToAsync(this, "DirectDebitDetailsPage");
        }

        /// <summary>
        /// Re-evaluated for the current Data; returns true only when that item is a subscription
        /// or a bill with a non-blank subscription id.
        /// </summary>
        protected virtual bool CanCancel(object arg)
        {
            return !String.IsNullOrWhiteSpace(this.Data.Value?.Subscription != null
                ? this.Data.Value.Subscription.SubscriptionId
                : this.Data.Value?.Bill?.SubscriptionId);
        }

        /// <summary>
        /// Asks for confirmation first, and declining returns false without any request. Returns
        /// true only when the API response carries data; an API error is shown to the user, and any
        /// other outcome returns false silently.
        /// </summary>
        protected virtual async Task<bool> Cancel(object arg)
        {
            CancelSubscriptionCommand data = new CancelSubscriptionCommand()
            {
                CancelationReason = ""
            };

            var isOk = await App.Device.DisplayConfirmAsync(
                App.Translation["payment_directdebit_cancel_confirm"], 
                App.Translation["payment_directdebit_cancel"]);
            if (!isOk)
            {
                return false;
            }            
            // A subscription supplies its own id; otherwise the bill's subscription id is used,
            // the same choice CanCancel checks.
            var param = new SubscriptionsCancelUriParams();
            if (this.Data.Value.Subscription != null)
            {
                param.SubscriptionId = this.Data.Value.Subscription.SubscriptionId;
            }
            else
            {
                param.SubscriptionId = this.Data.Value.Bill.SubscriptionId;
            }
            // RouteParams supplies the value for the {subscription-id} placeholder in the route.
            ResponseData<CommandResult, CancelSubscriptionCommand> result = await
                apiClient.PostAsync<CommandResult, CancelSubscriptionCommand>(
                    new RequestData<CancelSubscriptionCommand>("v1/bill-presentment/subscriptions/{subscription-id}/cancel", data)
                    {
                        RouteParams = param

                    });
            bool output = false;

            if (result.HasData())
            {   
                output = true;
            }
            else if (result.HasApiResultError())
            {
                await App.Device.DisplayApiErrorsAsync(result.ApiResultError);
            }

            return output;
        }       
        

        /// <summary>
        /// Opens the registration flow and reports whether navigation succeeded.
        /// </summary>
        protected virtual async Task<bool> GoToDirectDebitRegister(object arg)
        {
            var result = await NavigationService.NavigateToAsync<DirectDebitRegisterViewModel>();
            return result.Success;
        }

        protected virtual async Task<bool> ShowFilter(object parametar = null)
        {
            // A fresh filter form is made for the current kind each time the page opens, so
            // earlier choices are not kept.
            Filter = new DirectDebitFilterData(CurrentOptions?.Kind);

            // The second title key is built from the kind; for example, a kind "bills" gives
            // "payment_directdebit_bills".
            this.SetSubPageTitles(
                "payment_directdebit_filter", 
                "payment_directdebit_" + CurrentOptions?.Kind);

            var result = await App.Navigation.NavigateToAsync(this, "DirectDebitFilterPage");
            return result.Success;
        }

        /// <summary>
        /// The list is cleared and reloaded with the filter before the titles are reset and the
        /// filter page is popped, so the user returns to filtered results. Returns the load result.
        /// </summary>
        protected virtual async Task<bool> ApplayFilter(object parametar)
        {
            this.IsFilterActive = true;
            this.CollectionDataClear();

            var output = await GetDirectDebit(Filter?.Kind, Filter);
            this.ClearSubPageTitles();
            await App.Navigation.NavigateBackAsync();
            return output;
        }
        
        /// <summary>
        /// Drops the filter and reloads the unfiltered query of the current kind; CurrentOptions
        /// must already be set, as it is after StartAsync.
        /// </summary>
        protected virtual async Task<bool> CloseFilter(object param)
        {
            this.IsFilterActive = false;
            this.CollectionDataClear();
            return await GetDirectDebit(CurrentOptions.Kind);
        }
    }
}
