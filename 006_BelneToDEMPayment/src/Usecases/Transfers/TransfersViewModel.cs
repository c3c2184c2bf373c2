/*
 * Lists an account's payment transfers in pages from the transfers endpoint, with status
 * projections, sorting, a filter page, export, account switching, and cancel and authorize actions
 * on a chosen transfer. Each loaded item goes through TransformTransfer, which adds display values
 * and puts it into MultiSelectedCollectionData. Every reload path clears the collection and then
 * calls GetTransfers, which builds the request options from the filter state, the last status list
 * and the Kinds field. TappedOnListItem sets Data and fetches authorization details for a pending
 * transfer, and CanCancel, Cancel, CanAuthorize and Authorize all act on that Data, so a transfer
 * must be tapped first.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.Rest.AuthorizationAPI.DataContracts.Models;
using BelneTo.Rest.Common.Authorization.ActionAuthorization;
using BelneTo.Rest.Common.Context;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.CorrespondenceAPI.DataContracts.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.UriParams;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.MultiSelectListView;
using Xamarin.Forms.Xaml;
using MenuItem = BelneTo.DEM.Core.Models.MenuItem;
using Transfer = BelneTo.Rest.PaymentAPI.DataContracts.Models.Transfer;

namespace BelneTo.DEM.Payment.Usecases.Transfers
{
    /// <summary>
    /// View model that drives the transfer list, filter and detail pages; it also reloads itself
    /// when told the selected account has changed.
    /// </summary>
    public class TransfersViewModel : PageListViewModel<Transfer, TransferDataOptions>, ISelectionAccountChangeSubscriber, IRefreshable
    {
        protected readonly IApiClient apiClient;
        /// <summary>
        /// Built in InitializeAsync from the navigation parameters and the session; StartAsync
        /// reads its AccountNumber without a null check.
        /// </summary>
        protected TransferNavigationParams navigationParams;
        /// <summary>
        /// Cache for PopUpMenuItems, built on first read.
        /// </summary>
        protected List<MenuItem> popUpMenuItems;
        /// <summary>
        /// Starts at 1 and changes only through the TabPosition setter.
        /// </summary>
        protected int tabPosition = 1;
        /// <summary>
        /// Comma-separated transfer kinds; when not blank, GetTransfers splits it and uses it in
        /// place of any other kind list.
        /// </summary>
        public string Kinds = string.Empty;
        /// <summary>
        /// Status list from the last GetTransfers call; a later call that passes null statuses
        /// reuses it.
        /// </summary>
        protected List<string> lastStatuses;
        /// <summary>
        /// Options sent by the last GetTransfers call; OnExecuteDataSource reads them to decide
        /// whether to update TotalNumber.
        /// </summary>
        protected TransferDataOptions lastUsedOptions;

        /// <summary>
        /// Single status that SetFilterOptions turns into a one-item status list; left blank, it
        /// clears the status criterion.
        /// </summary>
        public string SelectedStatus = string.Empty;
        protected override string PageTitleKey => "payment_transfers";

        /// <summary>
        /// Items that TransformTransfer adds as the data source loads, each flagged by whether it
        /// is awaiting authorization.
        /// </summary>
        public MultiSelectObservableCollection<DataObject<Transfer>> MultiSelectedCollectionData
        {
            get => GetValue<MultiSelectObservableCollection<DataObject<Transfer>>>();
            set => SetValue(value);
        }

        public TransfersViewModel(IApiClient apiClient)
        {
            this.apiClient = apiClient;

            AccountCollectionFrom = new RangedObservableCollection<DataObject<Account>>();

            MultiSelectedCollectionData = new MultiSelectObservableCollection<DataObject<Transfer>>();

            // Pages are fetched from "v1/payment/transfers", and the list is read from the
            // response's "Items" property.
            DataSource = new ListDataSource<Transfer, TransferDataOptions, TransfersGetListUriParams>(apiClient, "v1/payment/transfers")
            {
                ResultPropertyName = "Items"
            };

            Transform = TransformTransfer;

            FilterOptions = new TransferDataOptions();

            // Projection menu; each Parametar is passed to OnShowProjections as the only status.
            // "alltransfers" passes an empty string, giving a list with one blank entry rather
            // than an empty list.
            ProjectionItems = new List<MenuItem>()
            {
                new MenuItem()
                {
                    Name = "authorizationpending",
                    TitleKey = "payment_transfers_authorization_pending",
                    Parametar = "authorization-pending"
                },
                new MenuItem()
                {
                    Name = "alltransfers",
                    TitleKey = "payment_transfers_all",
                    Parametar = ""
                },
                new MenuItem()
                {
                    Name = "executedtransfers",
                    TitleKey = "payment_transfers_executed",
                    Parametar = "executed"
                },
                new MenuItem()
                {
                    Name = "pandingtransfers",
                    TitleKey = "payment_transfers_panding",
                    Parametar = "pending"
                },
                new MenuItem()
                {
                    Name = "rejectedtransfers",
                    TitleKey = "payment_transfers_rejected",
                    Parametar = "rejected"
                },
                new MenuItem()
                {
                    Name = "scheduledtransfers",
                    TitleKey = "payment_transfers_scheduled",
                    Parametar = "scheduled"
                }
            };
        }

        /// <summary>
        /// Adds display properties to each loaded transfer and adds it to
        /// MultiSelectedCollectionData. Status colour is black unless the status is "executed"
        /// (resource "SuccessGreen", else green) or "rejected"/"canceled" (resource "FaildRed",
        /// else red).
        /// </summary>
        protected virtual DataObject<Transfer> TransformTransfer(DataObject<Transfer> data)
        {
            data["StatusDateFormat"] = data.Value.StatusDate.FormatDate();

            data["StatusColor"] = Color.Black;

            // Every item starts unchecked; the status check below sets the final value.
            data["CheckedForAuthorization"] = false;

            if (data.Value.Status == "executed")
            {
                data["StatusColor"] = App.Resources.TryGetValue<Color>("SuccessGreen", Color.Green);
            }
            else if (data.Value.Status == "rejected" || data.Value.Status == "canceled")
            {
                data["StatusColor"] = App.Resources.TryGetValue<Color>("FaildRed", Color.Red);
            }

            // A credit transfer gets OtherParty as name and account joined by a space but no
            // FinalAmount here; the chain below sets both values for the other three instruction
            // types.
            if (data.Value.Instruction is CreditTransfer creditTransfer)
            {
                data["OtherParty"] = creditTransfer.CreditorName + " " + creditTransfer.CreditorAccount;
            }
            if (data.Value.Instruction is Rest.PaymentAPI.DataContracts.Models.BalanceTransfer balanceTransfer)
            {
                data["FinalAmount"] = balanceTransfer.InstructedAmount.FormatAmount();
                data["OtherParty"] = balanceTransfer.CreditorAccount;
            }
            else if (data.Value.Instruction is P2pTransfer p2PTransfer)
            {
                data["FinalAmount"] = p2PTransfer.InstructedAmount.FormatAmount();
                data["OtherParty"] = p2PTransfer.CreditorName;
            }
            else if (data.Value.Instruction is TopUpTransfer topUpTransfer)
            {
                data["FinalAmount"] = topUpTransfer.InstructedAmount.FormatAmount();
                data["OtherParty"] = topUpTransfer.DebtorName + " " + topUpTransfer.DebtorAccount;
            }

            // Items of both branches are added to MultiSelectedCollectionData; only
            // "authorization-pending" items are checked.
            if (data.Value.Status == "authorization-pending")
            {
                data["CheckedForAuthorization"] = true;
                MultiSelectedCollectionData.Add(data);
            }
            else
            {
                data["CheckedForAuthorization"] = false;
                MultiSelectedCollectionData.Add(data);
            }

            return data;
        }

        /// <summary>
        /// The page lists MultiSelectedCollectionData, which TransformTransfer fills, so it is
        /// cleared with the collection.
        /// </summary>
        public override void CollectionDataClear()
        {
            MultiSelectedCollectionData.Clear();
            base.CollectionDataClear();
        }

        public Command AuthorizeCommand { get; protected set; }

        public Command TappedOnListItemCommand { get; protected set; }

        public Command ShowProjectionsCommand { get; protected set; }

        public Command SortTransferCommand { get; protected set; }

        public Command OpenDialogMenu { get; protected set; }

        public Command ShowFilterCommand { get; protected set; }

        public Command ApplayFilterCommand { get; protected set; }

        public Command ExportToFileCommand { get; protected set; }

        public Command CurrencyChangeCommand { get; protected set; }

        public Command OpenSelectAccountCommand { get; protected set; }

        public Command CancelCommand { get; protected set; }

        public Command DisplayNameCommand { get; protected set; }

        public Command CloseFilterCommand { get; protected set; }

        /// <summary>
        /// Base commands are created first; the commands below are then added or set on top of
        /// them.
        /// </summary>
        protected override void InitiateCommands()
        {
            base.InitiateCommands();

            TappedOnListItemCommand = CreateAsyncCommand(arg => TappedOnListItem(arg as ItemTappedEventArgs));

            ShowProjectionsCommand = CreateDelegateCommand<object>(ShowProjections);

            SortTransferCommand = CreateDelegateCommand<object>(SortTransfers);

            ShowFilterCommand = CreateDelegateCommand<object>(ShowFilter);

            OpenDialogMenu = CreateCommand(OpenDialog);

            ApplayFilterCommand = CreateDelegateCommand<object>(ApplayFilter);

            ExportToFileCommand = CreateDelegateCommand<object>(ExportToFile);

            CurrencyChangeCommand = CreateDelegateCommand<object>(CurrencyChange);

            OpenSelectAccountCommand = CreateDelegateCommand<object>(OpenSelectAccount);

            CloseFilterCommand = CreateDelegateCommand<object>(CloseFilter);

            // Cancel and Authorize come with guard methods; both guards read Data, which
            // TappedOnListItem sets.
            CancelCommand = CreateDelegateCommand<object>(Cancel, CanCancel);

            AuthorizeCommand = CreateDelegateCommand<object>(Authorize, CanAuthorize);

            DisplayNameCommand = CreateCommand(arg => SelectedOListItem(arg));
        }

        /// <summary>
        /// Makes the given item the current Data; an argument that is not a
        /// DataObject&lt;Transfer&gt; sets Data to null.
        /// </summary>
        protected void SelectedOListItem(object arg)
        {
            var dataItem = arg as DataObject<Transfer>;

            Data = dataItem;
        }

        /// <summary>
        /// Built once and reused; it holds one "Filter" entry that opens the filter page.
        /// </summary>
        public virtual List<MenuItem> PopUpMenuItems
        {
            get
            {
                if (popUpMenuItems == null)
                {
                    popUpMenuItems = new List<MenuItem>
                    {
                        new MenuItem
                        {
                            TitleKey= "Filter",
                            Action = async () =>
                            {
                                await ShowFilter();

                            }
                        }
                    };
                }

                return popUpMenuItems;
            }
        }

        protected virtual void OpenDialog(object param)
        {
            App.Device.DisplayMenu(PopUpMenuItems);
        }

        /// <summary>
        /// Turns the filter off before reloading, so GetTransfers builds fresh options instead of
        /// reusing FilterOptions, and an empty status list also clears the stored lastStatuses.
        /// </summary>
        protected virtual async Task<bool> CloseFilter(object param)
        {
            IsFilterActive = false;

            CollectionDataClear();

            return await GetTransfers(AccountNumber, new List<string>());
        }

        /// <summary>
        /// A new TransfersFilterData is made on each opening, so earlier filter input is not kept.
        /// Missing dates default to a range from three months before now up to now.
        /// </summary>
        protected virtual async Task<bool> ShowFilter(object parametar = null)
        {
            Filter = new TransfersFilterData();

            if (!Filter.DateFrom.HasValue)
            {
                Filter.DateFrom = DateTime.Now.AddMonths(-3);
            }

            if (!Filter.DateTo.HasValue)
            {
                Filter.DateTo = DateTime.Now;
            }

            SetStatusList();
            SetSubPageTitles("payment_transfers_filter_title", AccountNumber);

            var result = await App.Navigation.NavigateToAsync(this, "TransferFilterPage");

             return result.Success;

        }

        /// <summary>
        /// Loads the projection for one status, e.g. "executed" becomes a status list of
        /// ["executed"] that GetTransfers also stores as lastStatuses.
        /// </summary>
        public override async Task<bool> OnShowProjections(string parametar) => await GetTransfers(AccountNumber, new List<string> { parametar });

        /// <summary>
        /// Only true after TappedOnListItem has found the current user can authorize the pending
        /// transfer.
        /// </summary>
        protected virtual bool CanAuthorize(object arg) => IsAuthorizableByCurrentUser;

        /// <summary>
        /// Text given to the authorize dialog. For a balance transfer it is the creditor account,
        /// "|", then the amount, 0 if none, e.g. account A and amount 150 give "A|150"; other kinds
        /// get an empty string.
        /// </summary>
        protected virtual string GetAuthorizeInputString()
        {
            if (Data.Value.Instruction is Rest.PaymentAPI.DataContracts.Models.BalanceTransfer balanceTransfer)
            {
                return balanceTransfer.CreditorAccount + "|" + (balanceTransfer.InstructedAmount?.Amount ?? 0).ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// Needs Data set; any status except "executed" or "rejected" allows a cancel attempt.
        /// </summary>
        protected virtual bool CanCancel(object arg) => Data.Value.Status != "executed" && Data.Value.Status != "rejected";

        /// <summary>
        /// After the user confirms, posts a cancel for the current transfer, with the same params
        /// object as body and route values so TransferId fills "{transfer-id}". API errors are
        /// shown, and true is returned only when the response has data.
        /// </summary>
        protected virtual async Task<bool> Cancel(object args)
        {
            var isOk = await App.Device.DisplayConfirmAsync(App.Translation["payment_transfers_cancel_confirm"], App.Translation["payment_transfers_cancel"]);

            if (!isOk)
            {
                return false;
            }

            var data = new TransfersCancelUriParams
            {
                TransferId = Data.Value.TransferId
            };

            var result = await apiClient.PostAsync<Rest.Common.DataContracts.CommandResult, TransfersCancelUriParams>(new RequestData<TransfersCancelUriParams>("v1/payment/transfers/{transfer-id}/cancel", data) { RouteParams = data });

            if (result.HasApiResultError())
            {
                await App.Device.DisplayApiErrorsAsync(result.ApiResultError);
            }
            else if (result.HasData())
            {
                await App.Device.DisplayMessageAsync(App.Translation.Translate("payment_transfers_cancel_send"));
            }

            return result.HasData();
        }

        /// <summary>
        /// Shows the signature dialog, then posts the entered code to the verify endpoint with the
        /// invocation context. The challenge id is the PayloadDigest of the first status detail
        /// that TappedOnListItem fetched, or null if there are none. It returns true only when the
        /// response has data, and shows API errors otherwise.
        /// </summary>
        protected virtual async Task<bool> Authorize(object args)
        {
            var input = GetAuthorizeInputString();

            var dlgResult = await App.Device.DisplayAuthorizeDialogAsync(App.Config.FactoryConfig_Authorization_Type_Signature, input);

            if (dlgResult == null || !dlgResult.IsSuccessfully)
            {
                return false;
            }

            var code = dlgResult.Value;

            var transferId = Data.Value.TransferId;

            var invocationContext = apiClient.GetInvocationContext();

            var result = await apiClient.PostAsync<Rest.Common.DataContracts.CommandResult, VerifyOcraResponseRequest>(new RequestData<VerifyOcraResponseRequest>("v1/authorization/ocra/verify", new VerifyOcraResponseRequest
            {
                ChallengeId = StatusDetails?.FirstOrDefault()?.PayloadDigest,
                ResponseCode = code,
            })
                                                                             { Context = invocationContext });

            if (result.HasData())
            {
                return true;
            }
            else if (result.HasApiResultError())
            {
                await App.Device.DisplayApiErrorsAsync(result.ApiResultError);

                return false;
            }

            return false;
        }

        /// <summary>
        /// Runs the export while the loading indicator labelled "Exporting" is shown and returns
        /// the export's result.
        /// </summary>
        protected virtual async Task<bool> ExportToFile(object parametar)
        {
            return await App.Device.SetLoadingAsync(() => ExportToFileInner(parametar), "Exporting");
        }

        /// <summary>
        /// The parameter names the format, "pdf" when null, and no account means nothing is
        /// exported. The render request sends the data source's current page number and page size,
        /// so the export matches the page in view.
        /// </summary>
        protected virtual async Task<bool> ExportToFileInner(object parametar)
        {
            var formatType = parametar?.ToString() ?? "pdf";

            if (string.IsNullOrWhiteSpace(AccountNumber))
            {
                return false;
            }

            var result = await apiClient.PostAsync<DownloadResult, RenderContentCommand>
            (new RequestData<RenderContentCommand>("v1/correspondence/templates/render/",
                       new RenderContentCommand()
                       {
                           Template = "Payment_Transfers",
                           FormatType = formatType,
                           Data = $"<parameters><PageNumber>{DataSource.CurrentPage}</PageNumber><PageSize>{DataSource.PageSize}</PageSize><Language>{App.Translation.GetActiveLanguage()}</Language><AccountNumber>{AccountNumber}</AccountNumber></parameters>"
                       }));

            // A missing result or empty content shows a message and returns false instead of
            // opening a file.
            if (!result.HasData() || result.Data.Content == null)
            {
                await App.Device.DisplayMessageAsync(App.Translation.Translate("payment_transfers_invalid_export"));

                return false;
            }

            // The file name joins the session user id and the account number.
            return await this.OpenByteContentAsync(result.Data.Content, $"DEM-{App.Session.UserId}-{AccountNumber}-Transfers.pdf");
        }

        /// <summary>
        /// Request options kept between loads; GetTransfers uses this same object while
        /// IsFilterActive is true, so changes it makes stay here.
        /// </summary>
        public virtual TransferDataOptions FilterOptions
        {
            get => GetValue<TransferDataOptions>();
            set => SetValue(value);
        }

        public TransfersFilterData Filter
        {
            get => GetValue<TransfersFilterData>();
            set => SetValue(value);
        }

        public int TabPosition
        {
            get => tabPosition;
            set => SetProperty(ref tabPosition, value);
        }

        /// <summary>
        /// Total shown on the page, set only by OnExecuteDataSource.
        /// </summary>
        public string TotalNumber
        {
            get => GetValue<string>();
            set => SetValue(value);
        }

        /// <summary>
        /// Copies SelectedStatus and the filter page values into FilterOptions.Request. With
        /// AllKinds, Kinds becomes an empty list; otherwise it becomes the Parametar of each
        /// selected item. IsFilterActive is set even when Filter is null.
        /// </summary>
        protected virtual void SetFilterOptions()
        {
            if (!string.IsNullOrWhiteSpace(SelectedStatus))
            {
                FilterOptions.Request.Statuses = new List<string> { SelectedStatus };
            }
            else
            {
                FilterOptions.Request.Statuses = null;
            }

            if (Filter != null)
            {

                FilterOptions.Request.DateFrom = Filter.DateFrom;

                FilterOptions.Request.DateTo = Filter.DateTo;

                FilterOptions.Request.AmountFrom = Filter.AmountFrom;

                FilterOptions.Request.AmountTo = Filter.AmountTo;

                if (Filter.AllKinds)
                {
                    FilterOptions.Request.Kinds = new List<string>();
                }
                else
                {
                    FilterOptions.Request.Kinds = Filter.GetSelectedItems()?.Select(t => t.Parametar).ToList();
                }

            }

            IsFilterActive = true;
        }

        /// <summary>
        /// Applies the filter page: options first, then a cleared list and a reload with
        /// FilterOptions, then back to the previous page.
        /// </summary>
        protected virtual async Task<bool> ApplayFilter(object parametar)
        {
            SetFilterOptions();

            CollectionDataClear();

            // Null statuses let GetTransfers put the stored lastStatuses over the status
            // SetFilterOptions just set, when a projection list was kept; either way lastStatuses
            // is null afterwards.
            var output = await GetTransfers(AccountNumber, null, null, null, FilterOptions);

            ClearSubPageTitles();

            await App.Navigation.NavigateBackAsync(null);

            return output;
        }

        /// <summary>
        /// A null parameter returns false without reloading. Otherwise the lower-cased parameter is
        /// mapped to a sort field and order, and the list reloads with them.
        /// </summary>
        protected virtual async Task<bool> SortTransfers(object parametar)
        {
            var output = false;

            if (parametar == null)
            {
                return output;
            }

            var pair = GetSortByOrderPair(parametar.ToString().ToLower());

            CollectionDataClear();

            // Null statuses keep the last projection's statuses for the sorted reload.
            return await GetTransfers(AccountNumber, null, pair.Key, pair.Value, null);
        }

        /// <summary>
        /// Resets Kinds, reads the navigation parameters, and applies a kind list taken first from
        /// their Kind value and then from a "Kinds" entry. Both routes call SetFilterOptions, which
        /// sets IsFilterActive, so the next GetTransfers sends FilterOptions with these kinds.
        /// Returns false when no navigation parameters could be built.
        /// </summary>
        public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            Kinds = string.Empty;

            navigationParams = TransferNavigationParams.GetNavigationParameters(navigationParameters, App.Session);

            if (!string.IsNullOrWhiteSpace(navigationParams?.Kind))
            {
                SetFilterOptions();

                // Kind is comma-separated, e.g. "a,b" gives the list ["a","b"], which is also
                // marked on the filter if one exists.
                FilterOptions.Request.Kinds = new List<string>(navigationParams.Kind.Split(','));
                Filter?.SelectKinds(FilterOptions.Request.Kinds);
            }
            else if (navigationParameters?.ContainsKey(nameof(Kinds)) == true)
            {
                SetFilterOptions();

                FilterOptions.Request.Kinds = new List<string>(navigationParameters.GetValue<string>(nameof(Kinds)).Split(','));
                Filter?.SelectKinds(FilterOptions.Request.Kinds);
            }

            return Task.FromResult(navigationParams != null);
        }

        /// <summary>
        /// AccountCollectionFrom property
        /// </summary>
        public RangedObservableCollection<DataObject<Account>> AccountCollectionFrom
        {
            get => GetValue<RangedObservableCollection<DataObject<Account>>>();
            set => SetValue(value);
        }

        /// <summary>
        /// AccountNumber property
        /// </summary>
        public string AccountNumber
        {
            get => GetValue<string>();
            set => SetValue(value);
        }

        /// <summary>
        /// Loads the account list through the account service, skipping "debit-card-account" kinds
        /// and giving each item the select and currency commands. AccountNumber is set inside that
        /// callback; the first transfer load is then started for navigationParams.AccountNumber
        /// with no statuses.
        /// </summary>
        public override async Task<bool> StartAsync()
        {
            await App.ResolveService<IAccountService>()?.GetListAsync(null, null, accounts =>
            {
                var list = accounts.Where(x => x.Value.Kind != "debit-card-account").ToList();

                foreach (var item in list)
                {
                    item["ItemCommand"] = OpenSelectAccountCommand;
                    item["ItemCurrencyChangeCommand"] = CurrencyChangeCommand;
                }

                AccountCollectionFrom = new RangedObservableCollection<DataObject<Account>>(list);

                AccountNumber = navigationParams.AccountNumber;
            });

            return await GetTransfers(navigationParams.AccountNumber, new List<string>());
        }

        /// <summary>
        /// PopUpMenuAccountItems property
        /// </summary>
        public List<MenuItem> PopUpMenuAccountItems { get; protected set; }

        /// <summary>
        /// The account menu is built from AccountCollectionFrom on the first call only, skipping
        /// items without a value; later calls show the cached menu, so accounts loaded later do not
        /// appear.
        /// </summary>
        protected virtual async Task OpenSelectAccount(object arg)
        {
            if (PopUpMenuAccountItems == null && AccountCollectionFrom != null)
            {
                var popUpMenuItemsFrom = new List<MenuItem>();

                foreach (var item in AccountCollectionFrom)
                {
                    if (item == null || !item.HasValue())
                    {
                        continue;
                    }

                    popUpMenuItemsFrom.Add(new MenuItem
                    {
                        Title = item.GetPropertyValue<string>("AccountName") + "\n" + item.Value.AccountNumber,

                        Action = async () =>
                        {
                            await SelectAccount(item);
                        }
                    });
                }

                PopUpMenuAccountItems = popUpMenuItemsFrom;
            }

            App.Device.DisplayMenu(PopUpMenuAccountItems);

            await Task.FromResult(true);
        }

        /// <summary>
        /// Switches to the given account when it differs from the current one and returns whether
        /// the list reloaded. An exception is logged and gives false, like a null, empty or
        /// unchanged account.
        /// </summary>
        protected virtual async Task<bool> SelectAccount(DataObject<Account> account)
        {
            if (account == null || !account.HasValue())
            {
                return false;
            }

            if (!AccountNumber.IsTheSameAccount(account.Value.AccountNumber))
            {
                try
                {
                    // The handler sets AccountNumber and reloads; the assignment after it sets the
                    // same value again.
                    var changed = await OnSelectionAccountChangeSubscriberAsync(this, new SelectionAccountChangeEventArgs(account));

                    AccountNumber = account.Value.AccountNumber;

                    return changed;
                }
                catch (Exception ex)
                {
                    App.Logger.LogAlways(ex);
                }
            }

            return false;
        }

        /// <summary>
        /// Only an account service that also implements IMultiCurrencyAccountService handles the
        /// currency change; any other service does nothing.
        /// </summary>
        protected virtual async Task CurrencyChange(object arg)
        {
            if (App.ResolveService<IAccountService>() is IMultiCurrencyAccountService service)
            {
                await service.CurrencyChangeAsync(arg as DataObject<Account>);
            }
        }

        /// <summary>
        /// Builds the request options and runs the data source. Options come from the argument,
        /// else FilterOptions while a filter is active, else a new object. A non-null statuses list
        /// is used and stored, while null reuses and then clears lastStatuses. A non-blank Kinds
        /// replaces the kinds. Sort values are set only when non-blank, so a blank value keeps what
        /// the options already hold.
        /// </summary>
        protected virtual async Task<bool> GetTransfers(string accountNumber, List<string> statuses = null, string sortBy = "", string sortOrder = "", TransferDataOptions filterOptions = null)
        {
            var options = filterOptions ?? (IsFilterActive ? FilterOptions : new TransferDataOptions());

            if (statuses != null)
            {
                options.Request.Statuses = statuses;
            }
            else if (lastStatuses != null)
            {
                options.Request.Statuses = lastStatuses;
            }

            if (!string.IsNullOrWhiteSpace(Kinds))
            {
                options.Request.Kinds = new List<string>(Kinds.Split(','));
            }

            // Stored after use, so a null here clears the memory for the next call.
            lastStatuses = statuses;

            if (!string.IsNullOrWhiteSpace(sortBy))
            {
                options.SortBy = sortBy;
            }

            if (!string.IsNullOrWhiteSpace(sortOrder))
            {
                options.SortOrder = sortOrder;
            }

            // Kept for OnExecuteDataSource, which runs after the fetch.
            lastUsedOptions = options;

            return await ExecuteDataSourceAsync(options);
        }

        /// <summary>
        /// TotalNumber is updated only when a filter is active or the last request had a null or
        /// empty status list. A status projection, including "alltransfers" with its one blank
        /// entry, keeps the previous total.
        /// </summary>
        protected override void OnExecuteDataSource()
        {
            if (IsFilterActive || (lastUsedOptions != null && (lastUsedOptions.Request.Statuses == null || !lastUsedOptions.Request.Statuses.Any())))
            {
                TotalNumber = TotalCountNumber;
            }
        }

        /// <summary>
        /// Maps the transfer kind to the authorization resource kind; kinds other than credit and
        /// balance transfers give an empty string.
        /// </summary>
        public string GetResourceKind(DataObject<Transfer> dataObject)
        {
            if (dataObject.Value.TransferKind == "credit-transfer")
            {
                return "Payment.CreditTransfers.Initiate";
            }
            else if (dataObject.Value.TransferKind == "balance-transfer")
            {
                return "Payment.BalanceTransfers.Initiate";
            }

            return string.Empty;
        }
        public bool IsFilterActive
        {
            get => GetValue<bool>();
            set => SetValue(value);
        }

        /// <summary>
        /// HasSignatoryGroups property
        /// </summary>
        public bool HasSignatoryGroups
        {
            get => GetValue<bool>();
            set => SetValue(value);
        }


        /// <summary>
        /// The tapped item wraps the transfer; it becomes Data, and the detail page is then set up
        /// and opened.
        /// </summary>
        protected virtual async Task TappedOnListItem(ItemTappedEventArgs arg)
        {
            var datamodel = arg.Item as SelectableItem<DataObject<Transfer>>;

            Data = datamodel.Data;

            var kind = Data.GetPropertyValue<string>("TransferKind");

            var isCheckedForAuthorization = Data.GetPropertyValue<bool>("CheckedForAuthorization");

            // Items not awaiting authorization cannot stay selected in the list.
            if (!isCheckedForAuthorization)
            {
                datamodel.IsSelected = false;
            }

            // Authorization state is reset before any request, so values from a transfer tapped
            // earlier do not carry over.
            StatusDetails = null;
            IsAuthorizableByCurrentUser = false;
            SignatoryGroups = null;
            HasSignatoryGroups = false;
            
            // Only pending transfers have their authorization status details evaluated, using the
            // transfer id and the kind from GetResourceKind.
            if (Data.Value.Status == "authorization-pending")
            {
                var data = new EvaluateActionsAuthorizationsStatusDetailsCommand()
                {
                    AuthorizationContainers = new List<AuthorizationContainer>()
                    {
                        new AuthorizationContainer()
                        {
                            AuthorizationResource = new AuthorizationResource()
                            {
                                ResourceId = Data.Value.TransferId,
                                ResourceKind = GetResourceKind(Data),
                            }
                        }
                    }
                };

                var requestData = new RequestData<EvaluateActionsAuthorizationsStatusDetailsCommand>("v1/authorization/action-authorization/evaluate-status-details", data);

                var result = await apiClient.PostAsync<List<AdditionalAuthorizationStatusDetailsBase>, EvaluateActionsAuthorizationsStatusDetailsCommand>(requestData);

                if (result != null && result.HasData())
                {
                    StatusDetails = result.Data;

                    try
                    {
                        var isFirst = StatusDetails?.FirstOrDefault();

                        // Whether the user may authorize is read from the first detail only; with
                        // no details it stays false.
                        IsAuthorizableByCurrentUser = isFirst?.IsAuthorizableByCurrentUser ?? false;

                        // Signatory groups come from the first detail of the derived type whose
                        // signatory combinations list is not empty, then from that list's first
                        // combination.
                        var defaultFormat = StatusDetails
                                    .OfType<AdditionalAuthorizationStatusDetails>()
                                    .Where(t => t.SignatoriesCombinationSigningStatusDetails.Any())
                                    .Select(t => t.SignatoriesCombinationSigningStatusDetails)
                                    .FirstOrDefault();

                        if (defaultFormat != null)
                        {
                            SignatoryGroups = defaultFormat.FirstOrDefault()?.SignatoriesPerSignatoryGroupsSigningStatusesDetails?.ToList();

                            HasSignatoryGroups = SignatoryGroups != null && SignatoryGroups.Any();
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure while reading signatory data is logged, and the status details
                        // already set are kept.
                        App.Logger.Log(ADebugLevel.Error, "SignatoriesCombinationSigningStatusDetails", ex);
                    }
                }
            }

            // Display settings are chosen by the transfer kind before the display collection is
            // built from them.
            Data.DisplaySettings = TransferDetailsDisplaySettingsProvider.GetByType(kind);

            Data.BuildDisplayCollection();

            SetSubPageTitles("payment_transfers_details", kind);

            await App.Navigation.NavigateToAsync(this, "TransferDetailsPage");
        }

        /// <summary>
        /// StatusList property
        /// </summary>
        public List<string> StatusList
        {
            get => GetValue<List<string>>();
            set => SetValue(value);
        }

        /// <summary>
        /// StatusDetails property
        /// </summary>
        public List<AdditionalAuthorizationStatusDetailsBase> StatusDetails
        {
            get => GetValue<List<AdditionalAuthorizationStatusDetailsBase>>();
            set => SetValue(value);
        }

        /// <summary>
        /// SignatoryGroups property
        /// </summary>
        public List<SignatoriesPerSignatoryGroupSigningStatusDetails> SignatoryGroups
        {
            get => GetValue<List<SignatoriesPerSignatoryGroupSigningStatusDetails>>();
            set => SetValue(value);
        }

        /// <summary>
        /// IsAuthorizableByCurrentUser property
        /// </summary>
        public bool IsAuthorizableByCurrentUser
        {
            get => GetValue<bool>();
            set => SetValue(value);
        }

        /// <summary>
        /// Fills the filter page's status names once; later calls keep the existing list.
        /// </summary>
        protected virtual void SetStatusList()
        {
            if (StatusList == null)
            {
                StatusList = new List<string>
                {
                    "Executed",
                    "Pending",
                    "Rejected",
                    "Scheduled",
                    "Drafts"
                };
            }
        }

        /// <summary>
        /// Reloads with no statuses only when the new account differs from the current one; the
        /// same account returns false and does nothing.
        /// </summary>
        public async Task<bool> OnSelectionAccountChangeSubscriberAsync(object sender, SelectionAccountChangeEventArgs args)
        {
            if (!AccountNumber.IsTheSameAccount(args.AccountNumber))
            {
                AccountNumber = args.AccountNumber;

                return await GetTransfers(AccountNumber, new List<string>());
            }
            return false;
        }
    }
}
