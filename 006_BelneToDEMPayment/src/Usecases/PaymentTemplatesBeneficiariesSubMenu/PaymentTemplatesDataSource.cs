/*
 * Fetches a page of payment drafts from the payment API and turns each into a display item; the
 * same item class also serves beneficiaries. PaymentBeneficiaryUriParams carries the query params
 * for one of three list kinds, plus default paging and sorting.
 * PaymentTemplatesBeneficiariesDataOptions wraps those params and copies their defaults into
 * itself wherever it has no value of its own. PaymentTemplatesDataSource sends the drafts request
 * and downloads every draft's image in parallel through a base64 cache. It then records the paging
 * totals, filters by transfer kind, and builds one TemplateBeneficiaryCollectionData per draft,
 * which flattens a draft's instruction or a beneficiary into flat properties for lists and edit
 * forms.
 */
using BelneTo.DEM.Core;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.UriParams;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace BelneTo.DEM.Payment.Usecases.PaymentTemplatesBeneficiariesSubMenu
{
    public class PaymentBeneficiaryUriParams : DataOptions
    {
        public PaymentBeneficiaryUriParams(DraftsGetListUriParams draftsGetListUriParams,
                                                      PublicBeneficiariesGetListUriParams publicBeneficiariesGetListUriParams,
                                                      PersonalBeneficiariesGetListUriParams personalBeneficiariesGetListUriParams)
        {
            DraftsGetListUriParams = draftsGetListUriParams;
            PublicBeneficiariesGetListUriParams = publicBeneficiariesGetListUriParams;
            PersonalBeneficiariesGetListUriParams = personalBeneficiariesGetListUriParams;
            PageSize = 10;

            // The first non-null params object decides sorting. Drafts sort ascending by transfer
            // kind, then name. Public or personal beneficiaries only get an ascending order and
            // leave SortBy unset. With all three null, only PageSize is set.
            if (draftsGetListUriParams != null)
            {
                SortBy = "transfer-kind,name";
                SortOrder = "asc";

            }
            else if (publicBeneficiariesGetListUriParams != null)
            {
                SortOrder = "asc";
            }
            else if (personalBeneficiariesGetListUriParams != null)
            {
                SortOrder = "asc";

            }
        }

        public DraftsGetListUriParams DraftsGetListUriParams { get; set; }

        public PublicBeneficiariesGetListUriParams PublicBeneficiariesGetListUriParams { get; set; }

        public PersonalBeneficiariesGetListUriParams PersonalBeneficiariesGetListUriParams { get; set; }
    }

    public class TemplateBeneficiaryCollectionData
    {
        /// <summary>
        /// Builds an item from a draft. The draft and its Instruction are dereferenced without null
        /// checks, so both must be set.
        /// </summary>
        public TemplateBeneficiaryCollectionData(Draft draft, Command openDialogCommand, ITranslation translation, ImageSource imageSource)
        {
            DraftInstance = draft;
            Name = draft.Name;
            OriginalTransferKind = string.IsNullOrWhiteSpace(draft.TransferKind) ? string.Empty : draft.TransferKind;
            // TransferKind holds the translated label. A kind such as "credit-transfer" becomes
            // the key "payment_credit_transfer", while a blank kind gives an empty string and no
            // lookup. OriginalTransferKind keeps the raw kind.
            TransferKind = string.IsNullOrWhiteSpace(draft.TransferKind) ? string.Empty : translation[$"payment_{draft.TransferKind.Replace('-', '_')}"];
            OpenDialogCommand = openDialogCommand;
            TypeName = typeof(Draft).Name;
            ParentType = "PaymentTemplate";
            ImageSource = imageSource;

            // Dispatch compares the exact runtime type. An instruction of a subclass of these
            // types, or of any other type, matches no branch and leaves every detail property at
            // its default.
            if (draft.Instruction.GetType() == typeof(Rest.PaymentAPI.DataContracts.Models.BalanceTransfer))
            {
                SetFromBalanceTransfer((Rest.PaymentAPI.DataContracts.Models.BalanceTransfer)draft.Instruction);
            }
            else if (draft.Instruction.GetType() == typeof(CreditTransfer))
            {
                SetFromCreditTransfer((CreditTransfer)draft.Instruction);
            }
            else if (draft.Instruction.GetType() == typeof(P2pTransfer))
            {
                SetFromP2pTransfer((P2pTransfer)draft.Instruction);
            }
            else if (draft.Instruction.GetType() == typeof(CrossBorderTransfer))
            {
                SetFromCrossBorderTransfer((CrossBorderTransfer)draft.Instruction);
            }
            else if (draft.Instruction.GetType() == typeof(TopUpTransfer))
            {
                SetFromTopUpTransfer((TopUpTransfer)draft.Instruction);
            }
        }

        protected virtual void SetFromBalanceTransfer(Rest.PaymentAPI.DataContracts.Models.BalanceTransfer bt)
        {
            // Every SetFrom method gives Account and CreditorAccount the same value.
            CreditorAccount = Account = bt.CreditorAccount;
            DebtorAccount = bt.DebtorAccount;
            Amount = bt.InstructedAmount;
        }

        protected virtual void SetFromCreditTransfer(CreditTransfer ct)
        {
            CreditorAccount = Account = ct.CreditorAccount;
            CreditorName = ct.CreditorName;
            Amount = ct.InstructedAmount;
            DebtorName = ct.DebtorName;
            DebtorAccount = ct.DebtorAccount;
            // Model and reference are joined with one space, so "M" and "R" give "M R". When both
            // are null, the result is a single space.
            DebtorReferenceAndModel = $"{ct.DebtorReferenceModel} {ct.DebtorReference}";
            PaymentDescription = ct.PaymentDescription;
            PurposeCode = ct.PurposeCode;
            Urgency = ct.Urgency;
            InstrumentCode = ct.InstrumentCode;
            ValueDate = ct.ValueDate;
        }

        protected virtual void SetFromP2pTransfer(P2pTransfer ppt)
        {
            // For peer-to-peer transfers the creditor identifier stands in for the account number,
            // and its kind goes to P2pKind.
            CreditorAccount = Account = ppt.CreditorIdentifier;
            CreditorName = ppt.CreditorName;
            DebtorName = ppt.DebtorName;
            DebtorAccount = ppt.DebtorAccountNumber;
            Amount = ppt.InstructedAmount;
            P2pKind = ppt.CreditorIdentityKind;
            Message = ppt.DebtorMessage;
        }

        protected virtual void SetFromCrossBorderTransfer(CrossBorderTransfer cbt)
        {
            CreditorAccount = Account = cbt.CreditorAccount;
            CreditorName = cbt.CreditorName;
            CreditorBank = cbt.CreditorBank;
            // Both bank address objects are dereferenced directly, so they must be non-null. Parts
            // are joined as "line, locality, country", and any null part renders as empty text.
            CreditorBankAddress = $"{cbt.CreditorBankAddress.AddressLine}, {cbt.CreditorBankAddress.Locality}, {cbt.CreditorBankAddress.Country}";
            CreditorBankSwiftCode = cbt.CreditorBankSwiftCode;
            DebtorName = cbt.DebtorName;
            TransferReference = cbt.TransferReference;
            DebtorAccount = cbt.DebtorAccount;
            DebtorBank = cbt.DebtorBank;
            DebtorBankAddress = $"{cbt.DebtorBankAddress.AddressLine}, {cbt.DebtorBankAddress.Locality}, {cbt.DebtorBankAddress.Country}";
            PaymentDescription = cbt.PaymentDescription;
            PurposeCode = cbt.PurposeCode;
            Amount = cbt.InstructedAmount;
            CreditorBankSwiftCode = cbt.CreditorBankSwiftCode;
        }

        protected virtual void SetFromTopUpTransfer(TopUpTransfer tut)
        {
            // A top-up has no creditor, so the creditor, reference and description fields are set
            // to empty strings rather than left null.
            CreditorAccount = Account = string.Empty;
            CreditorName = string.Empty;
            Amount = tut.InstructedAmount;
            DebtorName = tut.DebtorName;
            DebtorAccount = tut.DebtorAccount;
            DebtorReferenceAndModel =string.Empty;
            PaymentDescription = string.Empty;
            PurposeCode = string.Empty;
        }

        /// <summary>
        /// Builds an item from a beneficiary. dataSourceTypeName is stored as OriginalTransferKind
        /// and is compared with the PersonalBeneficiaryDataSource type name to choose ParentType.
        /// </summary>
        public TemplateBeneficiaryCollectionData(Beneficiary beneficiary, Command openDialogCommand, string dataSourceTypeName, ImageSource imageSource)
        {
            BeneficiaryInstance = beneficiary;
            Name = beneficiary.Name;
            string addre = beneficiary.Address?.AddressLine;
            OriginalTransferKind = dataSourceTypeName;
            // TransferKind, which holds the translated kind for drafts, holds the address line
            // here. Both properties are null when Address is null.
            TransferKind = addre;
            BeneficiaryAddressLine = addre;
            OpenDialogCommand = openDialogCommand;
            TypeName = typeof(Beneficiary).Name;
            // Any other name, including null, yields "PublicBeneficiary".
            ParentType = dataSourceTypeName == typeof(PersonalBeneficiaryDataSource).Name ? "PersonalBeneficiary" : "PublicBeneficiary";
            ImageSource = imageSource;

            // Only the first account is used. With no accounts, Account stays null.
            if (beneficiary.Accounts != null && beneficiary.Accounts.Count > 0)
                Account = beneficiary.Accounts.FirstOrDefault()?.AccountNumber;

            BeneficiaryAddressLocality = beneficiary.Address?.Locality;
            BeneficiaryAddressCountry = beneficiary.Address?.Country;

            if (beneficiary.Identifiers != null)
            {
                // Each identifier renders as "id, kind", and all are joined with "; ", so two
                // identifiers give "x, email; y, msisdn".
                BeneficiaryOtherIdentifiers = string.Join("; ", beneficiary.Identifiers.Select(x => $"{x.Id}, {x.Kind}"));

                // The first identifiers of kind "email" and "msisdn" supply mail and phone, and a
                // missing or blank id gives an empty string. When Identifiers is null, all three
                // properties stay null rather than empty.
                var mailIdentifier = beneficiary.Identifiers.FirstOrDefault(x => x.Kind == "email");
                BeneficiaryMail = !string.IsNullOrWhiteSpace(mailIdentifier?.Id) ? mailIdentifier.Id : string.Empty;

                var phoneIdentifier = beneficiary.Identifiers.FirstOrDefault(x => x.Kind == "msisdn");
                BeneficiaryPhone = !string.IsNullOrWhiteSpace(phoneIdentifier?.Id) ? phoneIdentifier.Id : string.Empty;
            }
        }

        public string Name { set; get; }
        public string TransferKind { set; get; }
        public string OriginalTransferKind { set; get; }
        public string ParentType { set; get; }

        //necessary to edit draft
        public string Account { set; get; }
        public string CreditorAccount { set; get; }
        public string CreditorBankAddress { set; get; }
        public string CreditorBankSwiftCode { set; get; }
        public string DebtorAccount { set; get; }
        public string DebtorBankAddress { set; get; }
        public string CreditorName { set; get; }
        public string DebtorName { set; get; }
        public string PaymentDescription { set; get; }
        public string PurposeCode { set; get; }
        public string Message { set; get; }
        public string P2pKind { set; get; }
        public string CreditorBank { set; get; }
        public Currency Amount { set; get; }
        public string DebtorReferenceAndModel { set; get; }
        public string TransferReference { set; get; }
        public string DebtorBank { set; get; }
        public string DebtorAddress { set; get; }

        //to use in beneficiary form 
        public string BeneficiaryAddressLine { set; get; }
        public string BeneficiaryAddressLocality { set; get; }
        public string BeneficiaryAddressCountry { set; get; }
        public string BeneficiaryOtherIdentifiers { set; get; }
        public string BeneficiaryMail { set; get; }
        public string BeneficiaryPhone { set; get; }
        public Draft DraftInstance { set; get; }
        public Beneficiary BeneficiaryInstance { set; get; }
        public Command OpenDialogCommand { set; get; }
        public string TypeName { set; get; }
        public ImageSource ImageSource { set; get; }
        public string Urgency { set; get; }
        public string InstrumentCode { set; get; }
        public DateTime ValueDate { set; get; }
    }
    public class PaymentTemplatesBeneficiariesDataOptions : DataSourceOptions<TemplateBeneficiaryCollectionData, PaymentBeneficiaryUriParams>
    {
        public PaymentTemplatesBeneficiariesDataOptions(DraftsGetListUriParams draftsGetListUriParams,
                                             PublicBeneficiariesGetListUriParams publicBeneficiariesGetListUriParams,
                                             PersonalBeneficiariesGetListUriParams personalBeneficiariesGetListUriParams)
            : base(new PaymentBeneficiaryUriParams(draftsGetListUriParams, publicBeneficiariesGetListUriParams, personalBeneficiariesGetListUriParams), null)
        {
            // Values the options leave unset (zero page size, blank sort text) are taken from the
            // request params built above. A drafts list therefore ends up with page size 10,
            // sorted by "transfer-kind,name" ascending.
            if (PageSize == 0)
            {
                PageSize = Request.PageSize;
            }

            if (string.IsNullOrWhiteSpace(SortBy))
            {
                SortBy = Request.SortBy;
            }

            if (string.IsNullOrWhiteSpace(SortOrder))
            {
                SortOrder = Request.SortOrder;
            }
        }
    }

    public class PaymentTemplatesDataSource : ListDataSource<TemplateBeneficiaryCollectionData, PaymentTemplatesBeneficiariesDataOptions, PaymentBeneficiaryUriParams>
    {
        /// <summary>
        /// Every item built by this source receives this command.
        /// </summary>
        protected Command _openDialogCommand;
        protected readonly ITranslation translation;
        protected readonly IConfiguration config;
        /// <summary>
        /// When non-blank, only drafts whose TransferKind equals this value exactly are returned.
        /// </summary>
        protected string kind;
        /// <summary>
        /// Maps an image URI to the base64 text of its bytes.
        /// </summary>
        protected readonly ICache cache;

        /// <summary>
        /// Requests go to the relative path "v1/payment/drafts", which the base exposes as uri.
        /// </summary>
        public PaymentTemplatesDataSource(IApiClient apiClient, IConfiguration config, ITranslation translation, ICache cache, Command openDialogCommand, string kind = null)
            : base(apiClient, $"v1/payment/drafts")
        {
            _openDialogCommand = openDialogCommand;
            this.translation = translation;
            this.config = config;
            this.kind = kind;
            this.cache = cache;
        }

        /// <summary>
        /// Loads one page of drafts. Returns null when the response or its Drafts list is missing.
        /// Otherwise it updates the paging properties before returning the filtered items.
        /// </summary>
        protected async override Task<List<TemplateBeneficiaryCollectionData>> InnerExecuteAsync(PaymentTemplatesBeneficiariesDataOptions options)
        {
            Guard.ArgumentNotNull(apiClient, nameof(apiClient));

            try
            {
                // Paging, sorting and field selection come from the options, and only the drafts
                // params object goes into the request.
                var requestData = new RequestData<DraftsGetListUriParams>(uri, options.Request.DraftsGetListUriParams)
                {
                    Paging = GetPaging(options),
                    Sorting = GetSorting(options),
                    Include = GetIncludeFields(options),
                    Exclude = GetExcludeFields(options)
                };

                ResponseData<DraftList> apiResult = await apiClient.GetAsync<DraftList, DraftsGetListUriParams>(requestData);

                if (apiResult is null || apiResult.Data?.Drafts is null)
                {
                    return null;
                }

                // This default image is used for any draft whose download result was not stored in
                // the dictionary.
                var imageSource = ImageSource.FromFile("_DEM_acc1.png");
                var draftImages = new Dictionary<Draft, ImageSource>();
                if (apiResult.Data is not null)
                {
                    DraftList beneficiaryList = apiResult.Data;
                    // Downloads are queued as factories rather than started here, so none runs
                    // until WhenAll below invokes them all at once.
                    List<Func<Task<ImageSource>>> imageDownloadTasks = new List<Func<Task<ImageSource>>>();
                    foreach (var item in beneficiaryList.Drafts)
                    {
                        // Each download stores its result under its own draft, so the entries
                        // built below get their own image, or the default file if none was stored.
                        imageDownloadTasks.Add(async () =>
                        {
                            var downloaded = await GetDraftImage(item);
                            // Downloads can complete concurrently, so writes to the shared
                            // dictionary are serialized by locking on it.
                            lock (draftImages)
                            {
                                draftImages[item] = downloaded;
                            }
                            return downloaded;
                        });

                        var draftModel = new TemplateBeneficiaryCollectionData(item, _openDialogCommand, translation,imageSource);;
                    }

                    if (imageDownloadTasks.Any())
                    {
                        // Images are fetched for every draft on the page, before the kind filter
                        // is applied. If any download throws, WhenAll faults and the exception
                        // propagates. ConfigureAwait(false) lets the rest of the method, including
                        // the paging updates, run off the caller's synchronization context.
                        await Task.WhenAll(imageDownloadTasks.Select(t => t())).ConfigureAwait(false);
                    }
                }
                // The paging totals come from the server and describe the unfiltered page. When
                // kind is set, TotalCount can exceed the number of items returned.
                CurrentPage = apiResult.Data.Page;
                PageSize = apiResult.Data.PageSize;
                TotalPages = apiResult.Data.TotalPages;
                TotalCount = apiResult.Data.TotalCount;
                // Each draft that passes the filter is looked up by the same object that keyed the
                // dictionary. A draft with no stored image gets the default file.
                return apiResult.Data.Drafts.Where(t=>string.IsNullOrWhiteSpace(kind)? true: t.TransferKind== kind).Select(x => new TemplateBeneficiaryCollectionData(x, _openDialogCommand, translation, draftImages.TryGetValue(x, out var draftImage) ? draftImage : imageSource)).ToList();
            }
            catch (Exception ex)
            {
                // Rethrows the exception unchanged, keeping its original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Resolves a draft's image, fetching the bytes before anything else. A cached base64 copy
        /// for the URI wins if one exists. Otherwise fetched bytes are cached for one day and
        /// returned. If there is neither, the default file is used.
        /// </summary>
        public async Task<ImageSource> GetDraftImage(Draft draft)
        {
            var uri = GetImageUri(draft);
            var result = await apiClient.GetByteArrayAsync(uri);

            if (uri != null && cache.TryGetValue(uri, out string imageBase64))
            {
                // Each call of the stream factory creates a new MemoryStream, so the image can be
                // read more than once.
                return ImageSource.FromStream(() => new MemoryStream(Convert.FromBase64String(imageBase64)));
            }
            if (result.HasData())
            {
                cache?.AddOrUpdate(uri, Convert.ToBase64String(result.Data), TimeSpan.FromDays(1));
                return ImageSource.FromStream(() => new MemoryStream(result.Data));
            }
            else
            {
                return ImageSource.FromFile("_DEM_acc1.png");
            }
        }
        /// <summary>
        /// Returns null when the draft has no image id or no content folder is configured.
        /// Otherwise, with folder "f" and image "abc", the result is "v1/content/f/documents/abc/".
        /// </summary>
        protected string GetImageUri(Draft data)
        {
            if (string.IsNullOrWhiteSpace(data?.Instruction?.Media?.Image) || string.IsNullOrWhiteSpace(config.FactoryConfig_Get_Content_Folder))
            {
                return null;
            }
            return $"v1/content/{config.FactoryConfig_Get_Content_Folder}/documents/{data.Instruction.Media.Image}/";
        }
    }
}
