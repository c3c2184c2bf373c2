/*
 * Drives a three-tab list of payment templates and beneficiaries: bank (public) beneficiaries at
 * tab 0, the user's draft templates at tab 1 and personal beneficiaries at tab 2. Starting,
 * searching and refreshing all go through GetTempalatesBeneficiaries, which builds a data source
 * and URI parameters for the current tab, clears the visible collection and runs the data source.
 * Tapping an item stores it in Data and opens a detail page, whose pay, modify, delete and photo
 * commands act on that stored item. Navigation to a payment screen maps the item's transfer kind
 * to a registered view model and builds its navigation parameters by reflection. New beneficiaries
 * are kept in NewBeneficiary, then validated and posted through services resolved from App, after
 * which the list reloads.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.ViewModels;
using BelneTo.DEM.Payment.Usecases.StandardPayment;
using BelneTo.DEM.Payment.ViewModels;
using BelneTo.Rest.ContentAPI.DataContracts.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.UriParams;
using Plugin.Media;
using Plugin.Media.Abstractions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Xamarin.Forms;
using MenuItem = BelneTo.DEM.Core.Models.MenuItem;

namespace BelneTo.DEM.Payment.Usecases.PaymentTemplatesBeneficiariesSubMenu
{
    /// <summary>
    /// List items are TemplateBeneficiaryCollectionData wrapped in DataObject. The options type
    /// carries three URI-parameter slots, one per tab, and only the current tab's slot is filled.
    /// </summary>
    public class PaymentTemplatesViewModel : PageListViewModel<TemplateBeneficiaryCollectionData, PaymentTemplatesBeneficiariesDataOptions>, IRefreshable
    {
        /// <summary>
        /// Each of these services is rejected by Guard when null. They are handed on to whichever
        /// data source the current tab builds, and they are also used directly for uploads, deletes
        /// and permission checks.
        /// </summary>
        protected readonly IApiClient apiClient;
        protected readonly IConfiguration config;
        protected readonly ITranslation translation;
        protected readonly IPermissionsService permissions;
        protected readonly ICache cache;

        /// <summary>
        /// Shared singleton layouts for the detail page. GetDetailDisplaySettings chooses one of
        /// them for the tapped item, from its type name and transfer kind, before the display
        /// collection is built.
        /// </summary>
        protected readonly DisplaySettings<TemplateBeneficiaryCollectionData> userTemplateInternalTransferDetailsDisplaySettings = UserTemplateInternalTransferDetailsDisplaySettings.Instance;
        protected readonly DisplaySettings<TemplateBeneficiaryCollectionData> userTemplateStandardPaymentDetailsDisplaySettings = UserTemplateStandardPaymentDetailsDisplaySettings.Instance;
        protected readonly DisplaySettings<TemplateBeneficiaryCollectionData> userTemplateP2PDetailsDisplaySettings = UserTemplateP2PDetailsDisplaySettings.Instance;
        protected readonly DisplaySettings<TemplateBeneficiaryCollectionData> userTemplateCrossBorderTransferDetailsDisplaySettings = UserTemplateCrossBorderTransferDetailsDisplaySettings.Instance;
        protected readonly DisplaySettings<TemplateBeneficiaryCollectionData> userTemplateTopupTransferDetailsDisplaySettings = UserTemplateTopupTransferDetailsDisplaySettings.Instance;
        protected readonly DisplaySettings<TemplateBeneficiaryCollectionData> bankTemplateBeneficiaryDetailsDisplaySettings = BankTemplateBeneficiaryDetailsDisplaySettings.Instance;
        protected readonly DisplaySettings<TemplateBeneficiaryCollectionData> myTemplateBeneficiaryDetailsDisplaySettings = MyTemplateBeneficiaryDetailsDisplaySettings.Instance;

        /// <summary>
        /// Index of the active tab: 0 is bank beneficiaries, 1 is user templates and 2 is personal
        /// beneficiaries. Because it starts at 1, the first load lists user templates. Any other
        /// value makes SetSearchCriteria return null, so nothing is loaded.
        /// </summary>
        protected int tabPosition = 1;
        protected bool isVisibleSearchBox;
        protected bool isVisibleAddNewButton;      
        /// <summary>
        /// When this is set, the next SearchText assignment runs ApplySearch even if the text is
        /// unchanged, and the 500 ms debounce is skipped. GetTempalatesBeneficiaries clears it at
        /// the start of every load.
        /// </summary>
        protected bool forceApplySearch;

        protected string searchText;
        /// <summary>
        /// Bound search text. Each change starts a debounced reload of the current tab, filtered by
        /// name.
        /// </summary>
        public string SearchText
        {
            get
            {
                return this.searchText;
            }
            set
            {
                // SetProperty returns true only when the value changed. A change, or a pending
                // forced search, triggers ApplySearch.
                if (SetProperty(ref searchText, value, nameof(this.SearchText)) || forceApplySearch)
                    this.ApplySearch();
            }
        }
        /// <summary>
        /// Setting the tab only stores the index and raises the change notification. The list
        /// switches to that tab only on the next load, run by a search, OnShowProjections or
        /// RefreshAsync.
        /// </summary>
        public int TabPosition
        {
            get
            {
                return this.tabPosition;
            }
            set
            {
                SetProperty(ref tabPosition, value, nameof(this.TabPosition));
            }
        }

        /// <summary>
        /// Toggled by TappedOnIconSearch.
        /// </summary>
        public bool IsVisibleSearchBox
        {
            get
            {
                return this.isVisibleSearchBox;
            }
            set
            {
                SetProperty(ref isVisibleSearchBox, value, nameof(this.IsVisibleSearchBox));
            }
        }

        /// <summary>
        /// Kept in step with the tab by OnExecuteDataSource: hidden on the bank tab and shown on
        /// the other tabs.
        /// </summary>
        public bool IsVisibleAddNewButton
        {
            get
            {
                return this.isVisibleAddNewButton;
            }
            set
            {
                SetProperty(ref isVisibleAddNewButton, value, nameof(this.IsVisibleAddNewButton));
            }
        }

        /// <summary>
        /// The beneficiary being created. AddNewAsync replaces it with an empty object, and
        /// ValidateBeneficiaryAsync and SaveBeneficiaryAsync read it.
        /// </summary>
        protected BeneficiaryTransferObject newBeneficiary;

        public BeneficiaryTransferObject NewBeneficiary
        {
            get
            {
                return this.newBeneficiary;
            }
            set
            {
                SetProperty(ref newBeneficiary, value, nameof(this.NewBeneficiary));
            }
        }

        public bool CallingFromStart { get; set; }

        /// <summary>
        /// Result of the last ValidateBeneficiaryAsync call, kept in the base class value store. It
        /// is assigned before its IsValid check, so a failed validation stays available too.
        /// </summary>
        public DataValidationObject ValidationData
        {
            get => GetValue<DataValidationObject>(nameof(ValidationData));
            protected set => SetValue(value);
        }

        /// <summary>
        /// Each command is null until InitiateCommands runs. InstantiateDataSource passes the three
        /// dialog commands to the data sources, so those commands must exist before the first load.
        /// </summary>
        public Command TappedOnListItemCommand { get; protected set; }
        public Command OpenUserTemplatesDialogCommand { get; protected set; }
        public Command OpenBankTemplatesDialogCommand { get; protected set; }
        public Command OpenMyBeneficiariesDialogCommand { get; protected set; }
        public Command TappedOnIconSearchCommand { get; protected set; }

        public Command AddNewCommand { get; protected set; }
        public Command SaveBeneficiaryCommand { get; protected set; }
        public Command PayFromTemplateCommand { get; protected set; }
        public Command TemplateAddPhotoCommand { get; protected set; }
        public Command DeleteTemplateCommand { get; protected set; }
        public Command DeletePersonalBeneficiaryCommand { get; protected set; }
        public Command ModifyTemplateCommand { get; protected set; }
        public Command PayFromBeneficiaryCommand { get; protected set; }
        public Command ChangePhotoCommand { get; protected set; }
        public Command ModifyBeneficiaryCommand { get; protected set; }
        public Command PayToAccountCommand { get; protected set; }

        /// <summary>
        /// In-memory copy of the last picked photo's bytes. It is the content stream of the upload
        /// and is replaced on each pick.
        /// </summary>
        protected MemoryStream MStream { get; set; }
        public MediaFile SelectedFile { get; set; }

        /// <summary>
        /// Guards each dependency and shows the add button at start. The three projection items
        /// carry Parametar strings "0", "1" and "2", matching the TabPosition indices.
        /// </summary>
        public PaymentTemplatesViewModel(IApiClient apiClient, IConfiguration config, ITranslation translation, IPermissionsService permissions, ICache cache)
        {
            this.apiClient = Guard.ArgumentNotNull(apiClient, nameof(apiClient));
            this.config = Guard.ArgumentNotNull(config, nameof(config));
            this.translation = Guard.ArgumentNotNull(translation, nameof(translation));
            this.permissions = Guard.ArgumentNotNull(permissions, nameof(permissions));
            this.cache = Guard.ArgumentNotNull(cache, nameof(cache));

            CallingFromStart = true;

            IsVisibleAddNewButton = true;

            this.ProjectionItems = new List<MenuItem>
            {
              new MenuItem{Name = "banktemplates",  TitleKey="payment_bank_templates", Parametar="0"},
              new MenuItem{Name = "usertemplates",  TitleKey="payment_user_templates", Parametar="1"},
              new MenuItem{Name = "mybeneficaries", TitleKey="payment_my_beneficaries", Parametar="2"},
            };
        }

        /// <summary>
        /// Builds a new data source on every load, so a tab switch takes effect on the next load.
        /// Each source gets the per-item menu command for its tab. For an index outside 0–2, the
        /// previous DataSource stays in place.
        /// </summary>
        protected virtual void InstantiateDataSource()
        {
            switch (this.TabPosition)
            {
                case 0:
                    DataSource = new PublicBeneficiaryDataSource(apiClient, config, cache, OpenBankTemplatesDialogCommand);
                    break;
                case 1:
                    DataSource = new PaymentTemplatesDataSource(apiClient, config, translation, cache, OpenUserTemplatesDialogCommand);
                    break;
                case 2:
                    DataSource = new PersonalBeneficiaryDataSource(apiClient, config, cache, OpenMyBeneficiariesDialogCommand);
                    break;
            }
        }

        /// <summary>
        /// Pay from template, pay from beneficiary and pay to account all navigate in pay mode with
        /// the currently stored Data. Only modify template passes false. base.InitiateCommands runs
        /// after all of these are assigned.
        /// </summary>
        protected override void InitiateCommands()
        {
            // The tap argument is cast with as, so any other argument type arrives as null.
            TappedOnListItemCommand = CreateAsyncCommand(arg => TappedOnListItem(arg as ItemTappedEventArgs));
            // Plain commands that forward their parameter, the item a menu was opened for, to the
            // menu builders below.
            OpenUserTemplatesDialogCommand = new Command(param =>
            {
                this.OpenUserTemplatesDialog(param);
            });
            OpenBankTemplatesDialogCommand = new Command(param =>
            {
                this.OpenBankTemplatesDialog(param);
            });
            OpenMyBeneficiariesDialogCommand = new Command(param =>
            {
                this.OpenMyBeneficiariesDialog(param);
            });
            TappedOnIconSearchCommand = new Command(this.TappedOnIconSearch);

            AddNewCommand = this.CreateDelegateCommand(this.AddNewAsync);
            SaveBeneficiaryCommand = CreateDelegateCommand(SaveBeneficiaryAsync);
            PayFromTemplateCommand = new Command(async () => await NavigateToTemplatePage(Data, true));
            ModifyTemplateCommand = new Command(async () => await NavigateToTemplatePage(Data, false));
            PayFromBeneficiaryCommand = new Command(async () => await NavigateToTemplatePage(Data, true));
            PayToAccountCommand = new Command(async () => await NavigateToTemplatePage(Data, true));
            // Add photo and change photo share the same handler, AddTemplatePhoto.
            TemplateAddPhotoCommand = this.CreateDelegateCommand<object>(AddTemplatePhoto);
            DeleteTemplateCommand = this.CreateDelegateCommand<object>(DeleteTemplate);
            DeletePersonalBeneficiaryCommand = this.CreateDelegateCommand<object>(DeletePersonalBeneficiary);
            ChangePhotoCommand = this.CreateDelegateCommand<object>(AddTemplatePhoto);

            base.InitiateCommands();
        }

        /// <summary>
        /// Attaches a picked photo to a draft or beneficiary: gets storage permission, picks a
        /// photo, creates a temporary folder, uploads the photo into it, then writes the returned
        /// content item id back as the item's image. Returns true when permission is refused, no
        /// photo is picked or the item has neither instance. Returns false only when folder
        /// creation or the upload returns no data.
        /// </summary>
        protected virtual async Task<bool> AddTemplatePhoto(object parametar)
		{
            var status = await permissions.CheckPermissionsAsync(Plugin.Permissions.Abstractions.Permission.Storage);

            // Permission is requested only when it is not already granted. A refused request ends
            // with true and nothing picked.
            if (status != Plugin.Permissions.Abstractions.PermissionStatus.Granted)
            {
                var storagePermissionResult = await permissions.RequestPermissionAsync(Plugin.Permissions.Abstractions.Permission.Storage);

                if (storagePermissionResult != Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                {
                    return true;
                }
            }

            // A cancelled pick yields null and the method ends with true.
            SelectedFile = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions());

            if (SelectedFile != null)
            {
                // Reads the whole picked stream into one byte array. That array backs both the
                // upload stream and the image shown in the list, so the picked stream is read only
                // once.
                System.IO.Stream stream = SelectedFile.GetStream();
                BinaryReader br = new BinaryReader(stream);
                byte[] newImage = br.ReadBytes((int)stream.Length);
                MStream = new MemoryStream(newImage);

                // parametar is cast with as and then dereferenced, so the caller must pass a
                // DataObject<TemplateBeneficiaryCollectionData>.
                DataObject<TemplateBeneficiaryCollectionData> templateBeneficiaryCollectionData = parametar as DataObject<TemplateBeneficiaryCollectionData>;

                // Items with neither a draft nor a beneficiary instance skip every server call and
                // fall through to return true.
                if (templateBeneficiaryCollectionData.Value.DraftInstance != null || templateBeneficiaryCollectionData.Value.BeneficiaryInstance != null)
                {
                    // Creates the temporary upload folder under the session user's id. The id of
                    // the returned folder becomes the upload target.
                    var folder = await apiClient.PostAsync<BelneTo.Rest.Common.DataContracts.CommandResult, BelneTo.Rest.ContentAPI.DataContracts.Models.CreateFolderCommand>(
                    new RequestData<CreateFolderCommand>("v1/content/{repo}/folders/", new CreateFolderCommand
                    {
                        NewFolder = new Folder
                        {
                            Path = $@"/{DEMApplication.Current.Session.UserId}/Public/Temporary/TempUpload/",
                            FolderPurpose = "customer-onboarding",
                        }
                    })
                    { RouteParams = "mchub" });

                    // Without a folder there is nowhere to upload, and without an upload nothing
                    // to link, so either failure ends with false.
                    if (!folder.HasData())
                    {
                        return false;
                    }

                    // The document is named after the picked file's album path, and its content is
                    // MStream, the copy of the picked bytes.
                    UploadDocumentCommand document = new UploadDocumentCommand
                    {
                        FilingPurpose = "payment-order",
                        FilingCaseNumber = "",
                        Name = SelectedFile.AlbumPath,
                        ContentStream = MStream,
                    };

                    // The upload URL joins the configured content folder with the id of the folder
                    // just created. The result's ContentItemId is what both update branches store
                    // as the image.
                    var uploadedFileUrl = await apiClient.Upload<Document>($@"v1/content/" + DEMApplication.Current.Config.FactoryConfig_Get_Content_Folder + "/folders/" + folder.Data.Id, document, null);

                    if (!uploadedFileUrl.HasData())
                    {
                        return false;
                    }

                    string Id = "";

                    // The branch is chosen by substring, so a TypeName containing "Draft" goes
                    // down the draft path even if it also contains "Beneficiary".
                    if(templateBeneficiaryCollectionData.Value.TypeName.Contains("Draft"))
                    {
                        Id = templateBeneficiaryCollectionData?.Value?.DraftInstance?.DraftId;

                        // The draft is rewritten whole: name, transfer kind and template flag are
                        // kept, and the instruction is rebuilt so that its Media.Image holds the
                        // uploaded content id. IsTemplate.Value requires the flag to be set.
                        Instruction instruction = this.GetInstruction(templateBeneficiaryCollectionData, uploadedFileUrl.Data.ContentItemId);                        

                        ModifyDraftCommand draft = new ModifyDraftCommand()
                        {
                            Name = templateBeneficiaryCollectionData?.Value?.DraftInstance?.Name,
                            TransferKind = templateBeneficiaryCollectionData?.Value?.DraftInstance?.TransferKind,
                            IsTemplate = templateBeneficiaryCollectionData.Value.DraftInstance.IsTemplate.Value,
                            Instruction = instruction,
                        };

                        // The PUT result is not read, so the method's return value depends only on
                        // the folder and upload steps.
                        var uploadedDrfatImage = await apiClient.PutAsync<BelneTo.Rest.Common.DataContracts.CommandResult, BelneTo.Rest.PaymentAPI.DataContracts.Models.ModifyDraftCommand>(
                            new RequestData<ModifyDraftCommand>(
                            $"v1/payment/drafts/{Id}",
                            draft));
                    }
                    else if(templateBeneficiaryCollectionData.Value.TypeName.Contains("Beneficiary"))
                    {
                        Id = templateBeneficiaryCollectionData?.Value?.BeneficiaryInstance?.BeneficiaryId;

                        // The beneficiary update resends the name, nickname, address and accounts
                        // along with the new ImageUrl, and sends an empty identifier list.
                        var uploadedBeneficiaryImage = await apiClient.PutAsync<BelneTo.Rest.Common.DataContracts.CommandResult, BelneTo.Rest.PaymentAPI.DataContracts.Models.ModifyBeneficiaryCommand>(
                        new RequestData<ModifyBeneficiaryCommand>(
                        $"v1/payment/personal-beneficiaries/{Id}",
                        new ModifyBeneficiaryCommand
                        {
                            ImageUrl = uploadedFileUrl.Data.ContentItemId,
                            Name = templateBeneficiaryCollectionData?.Value?.BeneficiaryInstance?.Name,
                            Nickname = templateBeneficiaryCollectionData?.Value?.BeneficiaryInstance?.Nickname,
                            Address = templateBeneficiaryCollectionData?.Value?.BeneficiaryInstance?.Address,
                            Accounts = templateBeneficiaryCollectionData?.Value?.BeneficiaryInstance?.Accounts,
                            Identifiers = new List<PartyIdentifier>(),
                        }));
                    }

                    // Shows the picked image on the list item straight away. The factory creates a
                    // new stream over the same bytes each time the image source asks for one.
                    templateBeneficiaryCollectionData.Value.ImageSource = ImageSource.FromStream(() => new MemoryStream(newImage));

                    // Reloads the current tab from the server through GetTempalatesBeneficiaries.
                    await RefreshAsync();

                    return uploadedFileUrl.HasData();
                }
            }

            return true;
        }

        /// <summary>
        /// Rebuilds a typed instruction for the draft's TransferKind, filling only the fields that
        /// kind carries. Media.Image is set to the uploaded id. Accounts, names, dates and codes
        /// are taken from the list item, while Kind and InstructionId come from the draft's stored
        /// instruction. A kind not listed here returns null.
        /// </summary>
        private Instruction GetInstruction(DataObject<TemplateBeneficiaryCollectionData> data, string imageUrl)
        {
            Instruction instruction = null;

            // Reads DraftInstance.TransferKind, so a draft instance is required. AddTemplatePhoto
            // calls this only on its draft branch.
            switch (data.Value.DraftInstance.TransferKind)
            {
                case "balance-transfer":
                    instruction = new Rest.PaymentAPI.DataContracts.Models.BalanceTransfer
                    {                               
                        DebtorAccount = data?.Value?.DebtorAccount,
                        CreditorAccount = data?.Value?.CreditorAccount,
                        InstructionId = data?.Value?.DraftInstance?.Instruction?.InstructionId,
                        Media = new Media { Image = imageUrl },
                    };
                    break;
                case "credit-transfer":
                    // ValueDate takes .Value on the lifted null-conditional result, so credit,
                    // cross-border and nonresident kinds need the item to carry a value date.
                    instruction = new CreditTransfer
                    {
                        DebtorAccount = data?.Value?.DebtorAccount,
                        DebtorName = data?.Value?.DebtorName,
                        CreditorAccount = data?.Value?.CreditorAccount,
                        ValueDate = (data?.Value?.ValueDate).Value,
                        CreditorName = data?.Value?.CreditorName,
                        PurposeCode = data?.Value?.PurposeCode,
                        Urgency = data?.Value?.Urgency,
                        InstrumentCode = data?.Value?.InstrumentCode,
                        Kind = data?.Value?.DraftInstance?.Instruction?.Kind,
                        InstructionId = data?.Value?.DraftInstance?.Instruction?.InstructionId,
                        Media = new Media { Image = imageUrl },
                    };
                    break;
                case "cross-border-credit-transfer":
                    instruction = new CrossBorderTransfer
                    {
                        DebtorAccount = data?.Value?.DebtorAccount,
                        DebtorName = data?.Value?.DebtorName,
                        CreditorAccount = data?.Value?.CreditorAccount,
                        ValueDate = (data?.Value?.ValueDate).Value,
                        CreditorName = data?.Value?.CreditorName,
                        PurposeCode = data?.Value?.PurposeCode,
                        Urgency = data?.Value?.Urgency,
                        Kind = data?.Value?.DraftInstance?.Instruction?.Kind,
                        InstructionId = data?.Value?.DraftInstance?.Instruction?.InstructionId,
                        Media = new Media { Image = imageUrl },
                    };
                    break;
                case "nonresident-transfer":
                    instruction = new NonresidentTransfer
                    {
                        DebtorAccount = data?.Value?.DebtorAccount,
                        DebtorName = data?.Value?.DebtorName,
                        CreditorAccount = data?.Value?.CreditorAccount,
                        ValueDate = (data?.Value?.ValueDate).Value,
                        CreditorName = data?.Value?.CreditorName,
                        PurposeCode = data?.Value?.PurposeCode,
                        Urgency = data?.Value?.Urgency,
                        Kind = data?.Value?.DraftInstance?.Instruction?.Kind,
                        InstructionId = data?.Value?.DraftInstance?.Instruction?.InstructionId,
                        Media = new Media { Image = imageUrl },
                    };
                    break;
                // A peer-to-peer instruction carries the debtor and creditor names but no
                // accounts.
                case "p2p-transfer":
                    instruction = new P2pTransfer
                    {
                        DebtorName = data?.Value?.DebtorName,
                        CreditorName = data?.Value?.CreditorName,
                        Kind = data?.Value?.DraftInstance?.Instruction?.Kind,
                        InstructionId = data?.Value?.DraftInstance?.Instruction?.InstructionId,
                        Media = new Media { Image = imageUrl },
                    };
                    break;
                case "topup-transfer":
                    // A top-up instruction carries only the debtor side, with no creditor fields.
                    instruction = new TopUpTransfer
                    {
                        DebtorAccount = data?.Value?.DebtorAccount,
                        DebtorName = data?.Value?.DebtorName,
                        Kind = data?.Value?.DraftInstance?.Instruction?.Kind,
                        InstructionId = data?.Value?.DraftInstance?.Instruction?.InstructionId,
                        Media = new Media { Image = imageUrl },
                    };
                    break;
                case "bill-payment":
                    // Bill payments and wallet transfers carry only the kind, the instruction id
                    // and the image.
                    instruction = new BillPayment
                    {
                        Kind = data?.Value?.DraftInstance?.Instruction?.Kind,
                        InstructionId = data?.Value?.DraftInstance?.Instruction?.InstructionId,
                        Media = new Media { Image = imageUrl },
                    };
                    break;
                case "wallet-transfer":
                    instruction = new WalletTransfer
                    {
                        Kind = data?.Value?.DraftInstance?.Instruction?.Kind,
                        InstructionId = data?.Value?.DraftInstance?.Instruction?.InstructionId,
                        Media = new Media { Image = imageUrl },
                    };
                    break;
            }

            return instruction;
        }

        /// <summary>
        /// Debounces typing. The text is captured, and after 500 ms the reload runs only if
        /// SearchText is still the same. For example, typing "a" and then "b" quickly starts two
        /// tasks: the first sees "ab" differ from "a" and stops, and the second reloads. A forced
        /// search skips the wait. The work runs on a thread-pool task that callers do not await.
        /// </summary>
        protected virtual void ApplySearch()
        {
            Task.Run(async () =>
            {
                string currSearchText = searchText;
                if (!forceApplySearch)
                {
                    await Task.Delay(500);
                }
                if (currSearchText == searchText)
                {
                    await GetTempalatesBeneficiaries();
                }
            });
        }

        /// <summary>
        /// Each tab fills exactly one of the three URI-parameter slots and leaves the other two
        /// null. Blank or whitespace search text leaves Name unset, so the whole list is requested.
        /// For example, "rent" on tab 1 sets DraftsGetListUriParams.Name to "rent".
        /// </summary>
        protected virtual PaymentTemplatesBeneficiariesDataOptions SetSearchCriteria()
        {
            PaymentTemplatesBeneficiariesDataOptions options = null;

            switch (this.TabPosition)
            {
                case 0:
                    options = new PaymentTemplatesBeneficiariesDataOptions(null, new PublicBeneficiariesGetListUriParams(), null);

                    if (!string.IsNullOrWhiteSpace(this.SearchText))
                        options.Request.PublicBeneficiariesGetListUriParams.Name = this.SearchText;
                    break;
                case 1:
                    options = new PaymentTemplatesBeneficiariesDataOptions(new DraftsGetListUriParams(), null, null);

                    if (!string.IsNullOrWhiteSpace(this.SearchText))
                        options.Request.DraftsGetListUriParams.Name = this.SearchText;
                    break;
                case 2:
                   options = new PaymentTemplatesBeneficiariesDataOptions(null, null, new PersonalBeneficiariesGetListUriParams());

                   if (!string.IsNullOrWhiteSpace(this.SearchText))
                        options.Request.PersonalBeneficiariesGetListUriParams.Name = this.SearchText;
                    break;
            }

            return options;
        }

        /// <summary>
        /// First load, for the tab the view model starts on, which is 1 unless changed earlier.
        /// </summary>
        public async override Task<bool> StartAsync()
        {

            var output = await GetTempalatesBeneficiaries();

            return output;
        }

        /// <summary>
        /// Resets the search to empty and, through forceApplySearch, reloads even when the text was
        /// already empty. parametar is not read. The reload runs in the background, so true is
        /// returned before it finishes.
        /// </summary>
        public async override Task<bool> OnShowProjections(string parametar)
        {
            forceApplySearch = true;
            SearchText = string.Empty;

            return await Task.FromResult(true);
        }

        /// <summary>
        /// Shared load path for start, search and refresh. It resets the force flag, builds the
        /// tab's data source and options, applies any sort values, clears the visible collection
        /// and runs the data source. It returns false without loading when the tab has no options.
        /// </summary>
        protected virtual async Task<bool> GetTempalatesBeneficiaries(string sortBy = "", string sortOrder = "")
        {
            forceApplySearch = false;

            this.InstantiateDataSource();

            PaymentTemplatesBeneficiariesDataOptions options = this.SetSearchCriteria();

            if (options == null)
                return false;

            // Sort values replace the options' own values only when they are non-blank. StartAsync
            // and RefreshAsync pass none.
            if (!string.IsNullOrWhiteSpace(sortBy))
            {
                options.SortBy = sortBy;
            }
            if (!string.IsNullOrWhiteSpace(sortOrder))
            {
                options.SortOrder = sortOrder;
            }

            // The clear is posted to the main thread because this method can run on the background
            // task started by ApplySearch.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() => this?.CollectionData?.Clear());
            await Task.Yield();

            return await ExecuteDataSourceAsync(options);
        }

        /// <summary>
        /// Hides the add button on the bank tab, where AddNewAsync does nothing, and shows it on
        /// the others. Each branch writes only when the value would change.
        /// </summary>
        protected override void OnExecuteDataSource()
        {
            if (this.TabPosition == 0 && this.IsVisibleAddNewButton)
            {
                this.IsVisibleAddNewButton = false;
            }
            else if (this.TabPosition != 0 && !this.IsVisibleAddNewButton)
            {
                this.IsVisibleAddNewButton = true;
            }
        }

        /// <summary>
        /// Bank beneficiaries offer a single action, paying to the account, which navigates in pay
        /// mode.
        /// </summary>
        protected virtual void OpenBankTemplatesDialog(object param)
        {
            var projectItems = new List<MenuItem>
            {
              new MenuItem{Title = App.Translation["payment_pay_to_account"], Action = async () => await this.NavigateToPayFromTemplatePageAsync(param)},
            };

            Device.DisplayMenu(projectItems);
        }

        /// <summary>
        /// Taps on anything other than a list item are ignored. The tapped item becomes Data, which
        /// the detail page's pay, modify and delete commands read. Its display settings must be
        /// assigned before BuildDisplayCollection runs.
        /// </summary>
        protected virtual async Task TappedOnListItem(ItemTappedEventArgs arg)
        {
            if (arg.Item is DataObject<TemplateBeneficiaryCollectionData> data)
            {
                this.Data = data;

                Data.DisplaySettings = GetDetailDisplaySettings(Data);
                Data.BuildDisplayCollection();

                await App.Navigation.NavigateToAsync(this, "TemplateBeneficiaryDetailPage");
            }
        }

        /// <summary>
        /// Drafts are matched by OriginalTransferKind to a template layout, and any unmatched kind
        /// falls back to the standard payment layout. For beneficiaries, the same field holds the
        /// data source name, which picks the personal or bank layout. Every other case returns
        /// null.
        /// </summary>
        protected virtual DisplaySettings<TemplateBeneficiaryCollectionData> GetDetailDisplaySettings(DataObject<TemplateBeneficiaryCollectionData> data)
        {
            // TypeName is compared with the short class name, for example "Draft" or
            // "Beneficiary".
            if (data.Value.TypeName == typeof(BelneTo.Rest.PaymentAPI.DataContracts.Models.Draft).Name)
            {
                switch (data.Value.OriginalTransferKind)
                {
                    case "balance-transfer":
                        return userTemplateInternalTransferDetailsDisplaySettings;
                    case "credit-transfer":
                        return userTemplateStandardPaymentDetailsDisplaySettings;
                    case "p2p-transfer":
                        return userTemplateP2PDetailsDisplaySettings;
                    case "cross-border-transfer":
                        return userTemplateCrossBorderTransferDetailsDisplaySettings;
                    case "topup-transfer":
                        return userTemplateTopupTransferDetailsDisplaySettings;
                    default:
                        return userTemplateStandardPaymentDetailsDisplaySettings;
                }
            }
            else if(data.Value.TypeName == typeof(BelneTo.Rest.PaymentAPI.DataContracts.Models.Beneficiary).Name)
            {
                switch (data.Value.OriginalTransferKind)
                {
                    case "PersonalBeneficiaryDataSource":
                        return myTemplateBeneficiaryDetailsDisplaySettings;
                    case "PublicBeneficiaryDataSource":
                        return bankTemplateBeneficiaryDetailsDisplaySettings;
                }
            }

            return null;
        }

        /// <summary>
        /// Shows or hides the search box. The search text and the list are left untouched.
        /// </summary>
        public virtual void TappedOnIconSearch()
        {
            IsVisibleSearchBox = !IsVisibleSearchBox;
        }

        /// <summary>
        /// Menu for a personal beneficiary. Every entry gets the same param, and change photo runs
        /// the same upload flow as TemplateAddPhotoCommand.
        /// </summary>
        protected virtual void OpenMyBeneficiariesDialog(object param)
        {
            var projectItems = new List<MenuItem>
            {
              new MenuItem{Title = App.Translation["payment_pay"], Action = async () => await this.NavigateToPayFromTemplatePageAsync(param)},
              new MenuItem{Title = App.Translation["payment_change_photo"], Action = async () => await this.AddTemplatePhoto(param) },
              new MenuItem{Title = App.Translation["payment_modify_beneficiary"], Action = async () => await this.NavigateToPayFromTemplatePageAsync(param) },
            };

            Device.DisplayMenu(projectItems);
        }

        /// <summary>
        /// Menu for a user template: pay navigates with payFromTemplate true, and modify navigates
        /// with it false.
        /// </summary>
        protected virtual void OpenUserTemplatesDialog(object param)
        {
            var projectItems = new List<MenuItem>
            {
              new MenuItem{Title = App.Translation["payment_pay"], Action = async () => await this.NavigateToPayFromTemplatePageAsync(param)},
              new MenuItem{Title = App.Translation["payment_modify_template"], Action = async () => await this.NavigateToTemplateModificationPageAsync(param) },
            };

            Device.DisplayMenu(projectItems);
        }


        /// <summary>
        /// Builds PaymentNavigationParams&lt;T&gt;, where T is the first generic argument of the
        /// target view model's base class. For example, a view model whose base is
        /// SomeBase&lt;X&gt; gets PaymentNavigationParams&lt;X&gt;. The base class must be a
        /// constructed generic type, and vmType must not be null.
        /// </summary>
        protected virtual NavigationParameters CreateNavigationParametars(ViewModelInfo vmType)
        {
            Guard.ArgumentNotNull(vmType, "Viewmodel type");

            Type NavigationParamsType = typeof(PaymentNavigationParams<>);

            Type typeofvm = vmType.Type.BaseType;
            Type[] generitypes = typeofvm.GetGenericArguments();

            if (generitypes == null)
                return null;

            Type[] generictypes =
                   {
                        generitypes[0]
                   };

            Type constructed = NavigationParamsType.MakeGenericType(generictypes);
            object navParams = Activator.CreateInstance(constructed);

            // The instance is returned only when it is a NavigationParameters; otherwise the
            // result is null.
            if (navParams != null && navParams is NavigationParameters && constructed.GetGenericTypeDefinition() == typeof(PaymentNavigationParams<>))
            {
                return navParams as NavigationParameters;
            }

            return null;
        }

        /// <summary>
        /// Fills the parameters by invoking a public method looked up by name. With a draft it
        /// calls PaymentNavigationParamsWithTemplate(draft, payFromTemplate). Otherwise, with a
        /// beneficiary, it calls PaymentNavigationParamsWithBeneficiary(beneficiary), which does
        /// not receive payFromTemplate. A draft wins when both are set. Returns null when neither
        /// is set or no parameters could be built.
        /// </summary>
        protected virtual NavigationParameters CreateNavigationParametarsWithTemplate(ViewModelInfo vmType, Draft draft, Beneficiary beneficiary, bool payFromTemplate)
        {
            NavigationParameters navigationParams = CreateNavigationParametars(vmType);

            if (navigationParams != null && draft != null)
            {
                MethodInfo setValueMethod = navigationParams.GetType().GetMethod("PaymentNavigationParamsWithTemplate");
                // Guard throws when the generic parameter type has no public method with this
                // name.
                Guard.ArgumentNotNull(setValueMethod, "Navigation params set value method");

                setValueMethod.Invoke(navigationParams, new object[] { draft, payFromTemplate });

                return navigationParams;
            }
            else if (navigationParams != null && beneficiary != null)
            {
                MethodInfo setValueMethod = navigationParams.GetType().GetMethod("PaymentNavigationParamsWithBeneficiary");
                Guard.ArgumentNotNull(setValueMethod, "Navigation params set value method");

                setValueMethod.Invoke(navigationParams, new object[] { beneficiary });

                return navigationParams;
            }

            return null;
        }

        /// <summary>
        /// Maps a transfer kind to a view model through the configured table. Unknown kinds fall
        /// back to the "credit-transfer" entry, which the table must contain. The result is then
        /// looked up among the registered view models by name, and is null when none matches.
        /// </summary>
        protected virtual ViewModelInfo GetViewModelType(string transferKind)
        {
            string vmTypeName = null;

            if (App.Config.FactoryConfig_RelationPaymentKindViewModel.ContainsKey(transferKind))
            {
                vmTypeName = App.Config.FactoryConfig_RelationPaymentKindViewModel[transferKind];
            }
            else
            {
                vmTypeName = App.Config.FactoryConfig_RelationPaymentKindViewModel["credit-transfer"];
            }

            return App.TypeProvider.GetRegisteredViewModels().FirstOrDefault(x => x.Name == vmTypeName);
        }

        /// <summary>
        /// Navigates to the payment screen for the item's transfer kind, in pay mode or in modify
        /// mode. A warning is shown instead when the argument is not a list item, its Value is
        /// null, or no view model or parameters were found.
        /// </summary>
        protected virtual async Task NavigateToTemplatePage(object draft, bool payFromTemplate)
        {
            if (draft is DataObject<TemplateBeneficiaryCollectionData> doInst)
            {
                if (doInst.Value != null)
                {
                    ViewModelInfo vmType = GetViewModelType(doInst.Value.OriginalTransferKind);

                    NavigationParameters pnp = CreateNavigationParametarsWithTemplate(vmType, doInst.Value.DraftInstance, doInst.Value.BeneficiaryInstance, payFromTemplate);

                    if (vmType != null && vmType.Type != null && pnp != null)
                    {
                        await NavigationService.NavigateToAsync(vmType.Type, pnp);
                    }
                    else
                    {
                        await App.Device.DisplayMessageAsync("Invalid kind", "Warning", "Dismiss");
                    }
                }
                else
                {
                    await App.Device.DisplayMessageAsync("Template isn't selected", "Warning", "Dismiss");
                }
            }
            else
            {
                await App.Device.DisplayMessageAsync("Template isn't selected", "Warning", "Dismiss");
            }
        }

        protected virtual async Task NavigateToTemplateModificationPageAsync(object draft)
        {
            await NavigateToTemplatePage(draft, false);
        }


        protected virtual async Task NavigateToPayFromTemplatePageAsync(object draft)
        {
            await NavigateToTemplatePage(draft, true);
        }

        protected virtual async Task NavigateToCreateStandingOrderFromTemplatePageAsync(object draft)
        {
            await NavigationService.NavigateToAsync("EmptyViewModel");
        }

        /// <summary>
        /// Deletes a draft after the user confirms. The id fills the {draft-id} placeholder through
        /// DraftsDeleteUriParams. Returns true only when the response has data. A declined
        /// confirmation returns false with no message, and an item without a draft shows the
        /// failure message.
        /// </summary>
        protected virtual async Task<bool> DeleteTemplate(object parametar)
        {
            if (parametar is DataObject<TemplateBeneficiaryCollectionData> templateBeneficiaryCollectionData && templateBeneficiaryCollectionData.Value.DraftInstance != null)
            {
                DraftsDeleteUriParams uriParams = new DraftsDeleteUriParams();

                uriParams.DraftId = templateBeneficiaryCollectionData.Value.DraftInstance.DraftId.ToString();

                if (await App.Device.DisplayConfirmAsync(App.Translation["payment_template_delete_confirm"],
                                                            App.Translation["payment_template_delete"]))
                {
                    var response = await apiClient.DeleteAsync<BelneTo.Rest.Common.DataContracts.CommandResult, BelneTo.Rest.PaymentAPI.DataContracts.UriParams.DraftsDeleteUriParams>(
                        new RequestData<DraftsDeleteUriParams>(
                            "v1/payment/drafts/{draft-id}",
                            uriParams));

                    if (response.HasData())
                    {
                        await App.Device.DisplayMessageAsync(App.Translation["payment_draft_deleted"], App.Translation["core_info"]);
                    }

                    return response.HasData();
                }

                return false;
            }
            else
            {
                await App.Device.DisplayMessageAsync(App.Translation["payment_draft_deleted_faild"], App.Translation["core_error"]);
                return false;
            }
        }

        /// <summary>
        /// Same flow as DeleteTemplate, for personal beneficiaries: the {beneficiary-id}
        /// placeholder is filled from BeneficiaryInstance.BeneficiaryId.
        /// </summary>
        protected virtual async Task<bool> DeletePersonalBeneficiary(object parametar)
        {
            if (parametar is DataObject<TemplateBeneficiaryCollectionData> templateBeneficiaryCollectionData && templateBeneficiaryCollectionData.Value.BeneficiaryInstance != null)
            {
                PersonalBeneficiariesCancelUriParams uriParams = new PersonalBeneficiariesCancelUriParams();

                uriParams.BeneficiaryId = templateBeneficiaryCollectionData.Value.BeneficiaryInstance.BeneficiaryId.ToString();

                if (await App.Device.DisplayConfirmAsync(App.Translation["payment_personalbeneficiary_delete_confirm"],
                                                            App.Translation["payment_personalbeneficiary_delete"]))
                {
                    var response = await apiClient.DeleteAsync<BelneTo.Rest.Common.DataContracts.CommandResult, BelneTo.Rest.PaymentAPI.DataContracts.UriParams.PersonalBeneficiariesCancelUriParams>(
                        new RequestData<PersonalBeneficiariesCancelUriParams>(
                            "v1/payment/personal-beneficiaries/{beneficiary-id}",
                            uriParams));

                    if (response.HasData())
                    {
                        await App.Device.DisplayMessageAsync(App.Translation["payment_personal_beneficiary_deleted"], App.Translation["core_info"]);
                    }

                    return response.HasData();
                }

                return false;
            }
            else
            {
                await App.Device.DisplayMessageAsync(App.Translation["payment_personal_beneficiary_delete_faild"], App.Translation["core_error"]);
                return false;
            }
        }

        /// <summary>
        /// Tab 1 opens a new credit-transfer template, and tab 2 starts an empty NewBeneficiary and
        /// opens the CreateModifyBeneficiary page with this view model. Any other tab returns an
        /// empty NavigationResult without navigating.
        /// </summary>
        protected virtual async Task<NavigationResult> AddNewAsync()
        {
            if (TabPosition == 1)
            {
                return await NavigateToNewTemplatePage("credit-transfer");
            }
            else if (TabPosition == 2)
            {
                NewBeneficiary = new BeneficiaryTransferObject();
                return await NavigationService.NavigateToAsync(this, typeof(CreateModifyBeneficiary).Name);
            }
            return await Task.FromResult(new NavigationResult());
        }

        /// <summary>
        /// The parameter type comes from the view model mapped to kind, while the navigation target
        /// is StandardPaymentViewModel.
        /// </summary>
        protected virtual async Task<NavigationResult> NavigateToNewTemplatePage(string kind)
        {
            ViewModelInfo vmType = GetViewModelType(kind);
            NavigationParameters navigationParams = CreateNavigationParametarsNewTemplate(vmType);

            return await NavigationService.NavigateToAsync(typeof(StandardPaymentViewModel), navigationParams);
        }

        /// <summary>
        /// Invokes the parameterless PaymentNavigationParamsCreateNewTemplate by reflection.
        /// Returns null when no parameters could be built.
        /// </summary>
        protected virtual NavigationParameters CreateNavigationParametarsNewTemplate(ViewModelInfo vmType)
        {
            NavigationParameters navigationParams = CreateNavigationParametars(vmType);

            if (navigationParams != null)
            {
                MethodInfo setValueMethod = navigationParams.GetType().GetMethod("PaymentNavigationParamsCreateNewTemplate");
                Guard.ArgumentNotNull(setValueMethod, "Navigation params set value method");

                setValueMethod.Invoke(navigationParams, null);

                return navigationParams;
            }

            return null;
        }

        /// <summary>
        /// Resolves the validator each time it runs. A missing service or invalid data shows a
        /// message and returns false, and only valid data returns true.
        /// </summary>
        protected virtual async Task<bool> ValidateBeneficiaryAsync()
        {
            var beneficiaryBasicValidate = App.ResolveService<IBeneficiaryBasicValidate>();
            if (beneficiaryBasicValidate == null)
            {
                await App.Device.DisplayMessageAsync(App.Translation["payment_cannot_resolve_beneficiary_validation_service"], App.Translation["core_error"], App.Translation["core_dismiss"]);
                return await Task.FromResult(false);
            }

            this.ValidationData = beneficiaryBasicValidate.Validate(NewBeneficiary);

            if (!ValidationData.IsValid)
            {
                await App.Device.DisplayMessageAsync(ValidationData.GetAllMessages(), App.Translation["core_error"], App.Translation["core_dismiss"]);
                return await Task.FromResult(false);
            }

            return await Task.FromResult(true);
        }

        /// <summary>
        /// Runs in order: validate, resolve the service, post, confirm, reload the list, then go
        /// back. Any exception, including one from the post, is passed to the device handler and
        /// yields false, and no back navigation happens after it.
        /// </summary>
        protected virtual async Task<bool> SaveBeneficiaryAsync()
        {
            try
            {
                bool validate = await ValidateBeneficiaryAsync();
                if (!validate)
                {
                    return false;
                }

                var beneficiaryService = App.ResolveService<IBeneficiaryService>();
                if (beneficiaryService == null)
                {
                    await App.Device.DisplayMessageAsync(App.Translation["payment_beneficiary_service_is_not_available"], App.Translation["core_info"], App.Translation["core_ok"]);
                    return false;
                }

                await beneficiaryService.PostBeneficaryAsync(NewBeneficiary);

                await App.Device.DisplayMessageAsync(App.Translation["payment_beneficiary_successfully_saved"], App.Translation["core_info"], App.Translation["core_ok"]);
                await RefreshAsync();
                await NavigationService.NavigateBackAsync();
                return true;
            }
            catch (Exception ex)
            {
                await App.Device.HandleExceptionAsync(ex);
                return false;
            }
        }

        /// <summary>
        /// Entry point for IRefreshable. Reloads the current tab with the current search text and
        /// no sort values.
        /// </summary>
        public override async Task<bool> RefreshAsync()
        {
           return await GetTempalatesBeneficiaries();
        }
    }
}
