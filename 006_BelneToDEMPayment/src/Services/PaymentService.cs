using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using BelneTo.DEM.Core;
using BelneTo.DEM.Payment.Interfaces;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.Common.Exceptions;
using BelneTo.Rest.CorrespondenceAPI.DataContracts.Models;
using BelneTo.Rest.OfferAPI.DataContracts.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.UriParams;
using BelneTo.Rest.ReferenceAPI.DataContracts.Models;
using BelneTo.Rest.ReferenceAPI.DataContracts.UriParams;
using Xamarin.Essentials;
using Device = BelneTo.Rest.PaymentAPI.DataContracts.Models.Geolocation;
using Draft = BelneTo.Rest.PaymentAPI.DataContracts.Models.Draft;

namespace BelneTo.DEM.Payment.Services
{
    /// <summary>
    /// Abstract base class for objects of Payment Service class.
    /// </summary>
    /// <typeparam name="TTransferObject">Transfer Object - usually strongly tyed model class for the requested operation.</typeparam>
    /// <typeparam name="TClientObject">Client object model calss delived from Payments API.</typeparam>
    public abstract class PaymentService<TTransferObject, TClientObject, TValidateObject> : IPaymentService<TTransferObject, TClientObject, TValidateObject>, IApplicationService where TTransferObject : Models.PaymentTransferObject where TClientObject : class where TValidateObject : class
    {
        protected readonly IApiClient               apiClient;
        protected readonly IDebugService            debug;
        protected readonly IConfiguration           configuration;
        protected readonly IDeviceService           device;
        protected readonly IConvertTransferObjectToApiClientModelService convertService = null;
        protected          Stack                    authorization;
        protected          string                   validateUri;
        protected          string                   initiatePaymentUri;

        /// <summary>
        /// Paymetns service has varying POST uri resource names depending on the exact type of the payment. Constructor takes a parameter from service to PaymentServices, 
        /// which exact URI to use when calling URI.
        /// </summary>
        /// <param name="concreteValidateUri">Validation URI</param>
        /// <param name="concreteInitiatePaymentUri">Payment is saved.</param>
        protected PaymentService( IApiClient apiClient, IConfiguration configuration, IConvertTransferObjectToApiClientModelService convertService, 
                                  IDebugService debug, IDeviceService device, 
                                  string concreteValidateUri, string concreteInitiatePaymentUri )
		{
            this.debug                  = Guard.ArgumentNotNull(debug, nameof(debug));
            this.device                 = Guard.ArgumentNotNull(device, nameof(device));
			this.apiClient				= Guard.ArgumentNotNull(apiClient, nameof(apiClient));
            this.configuration          = Guard.ArgumentNotNull(configuration, nameof(configuration));
            this.convertService         = convertService;
            this.validateUri            = concreteValidateUri;
            this.initiatePaymentUri     = concreteInitiatePaymentUri;
            this.authorization          = new Stack();
        }

		/// <exception cref="ArgumentNullException">Method expects the parameter <paramref name="transferObject"/> to be non-NULL. If NULL ArgumentNullException is thrown.</exception>
		public virtual async Task<ResponseData<CommandResult>> ValidatePaymentAsync(TTransferObject transferObject)
		{
            // The constructor accepts a null convertService, so every method that converts checks
            // it here instead.
            Guard.ArgumentNotNull(convertService, nameof(convertService));
            Guard.ArgumentNotNull(transferObject, nameof(transferObject));
            TValidateObject apiValidateObject = await convertService.ConvertObjectToObjectAsync<TTransferObject, TValidateObject>(transferObject);
            return await ValidatePaymentAsync(apiValidateObject);
        }

        /// <exception cref="ArgumentNullException">Method expects the parameter <paramref name="apiValidateObject"/> to be non-NULL. If NULL ArgumentNullException is thrown.</exception>
        public virtual async Task<ResponseData<CommandResult>> ValidatePaymentAsync(TValidateObject apiValidateObject)
        {
            Guard.ArgumentNotNull(apiValidateObject, nameof(apiValidateObject));
            Guard.ArgumentNotNullOrWhiteSpace(validateUri, nameof(validateUri));

            return await apiClient.PostAsync<CommandResult, TValidateObject>(validateUri, apiValidateObject);
        }

        /// <summary>
        /// In cases of expired authorization resubmits initiate request
        /// </summary>
        /// <exception cref="ArgumentNullException">Method expects the parameter <paramref name="apiClientObject"/> to be non-NULL. If NULL ArgumentNullException is thrown.</exception>
        protected async Task<CommandResult> InitiatePaymentWithAuthorization(TClientObject apiClientObject, ApiResult apiResult, bool withValidation = true)
        {
            // An empty problem type means the result carries no authorization activity type, so
            // the original ApiResult is rethrown unchanged. Otherwise the initiation is
            // resubmitted with that type.
            string problemType = GetPaymentProblemType(apiResult);
            if (string.IsNullOrWhiteSpace(problemType))
            {
                throw apiResult;
            }
            
            // The problem type is passed as authorizationRequestType, and withValidation is
            // carried through from the caller.
            CommandResult ar = await this.InitiatePaymentAsync(apiClientObject, problemType, withValidation);
            
            return ar;
           
        }

        /// <summary>
        /// Returns the problem type based on the provided authorization activity type
        /// </summary>
        protected string GetPaymentProblemType(ApiResult apiResult) => apiResult.GetActivityAuthorizationType();

        /// <summary>
        /// Calls initiate method. This method is separated to allow for easier exceptino scenario resubmission.
        /// </summary>
        /// <exception cref="ArgumentNullException">Method expects the parameter <paramref name="transferObject"/> to be non-NULL. If NULL ArgumentNullException is thrown.</exception>
        public virtual async Task<CommandResult> InitiatePaymentAsync(TTransferObject transferObject, bool withValidation = true)
        {
            Guard.ArgumentNotNull(convertService, nameof(convertService));
            Guard.ArgumentNotNull(transferObject, nameof(transferObject));

            return await InitiatePaymentAsync(await ConvertToClientObjectAsync(transferObject), "", withValidation);
        }

        public virtual async Task<TClientObject> ConvertToClientObjectAsync(TTransferObject transferObject)
        {
            return await this.convertService.ConvertObjectToObjectAsync<TTransferObject, TClientObject>(transferObject);
        }

        /// <summary>
        /// Gets authorization input based on the client object type by the current password policy
        /// </summary>
        /// <param name="apiClientObject">The client object</param>
        /// <returns>Reference</returns>
        protected virtual string GetAuthorizationInput(object apiClientObject)
        {
            // The authorization input is a counterparty identifier that depends on the payment
            // type. A standing order recurses into its InstructionDetails, so the inner
            // instruction type decides. Unlisted types give an empty string.
            switch (apiClientObject)
            {
                case BelneTo.Rest.PaymentAPI.DataContracts.Models.BalanceTransfer balanceTransferClientObject:
                    return balanceTransferClientObject.CreditorAccount;
                case BelneTo.Rest.ExchangeAPI.DataContracts.Models.InitiateOrderCommand initiateOrderClientObject:
                    return initiateOrderClientObject.CreditedAccount;
                case BelneTo.Rest.PaymentAPI.DataContracts.Models.InitiateStandingOrderCommand initiateStandingOrderClientObject:
                    return this.GetAuthorizationInput(initiateStandingOrderClientObject.InstructionDetails);
                case BelneTo.Rest.PaymentAPI.DataContracts.Models.P2pTransfer p2pTransferClientObject:
                    return p2pTransferClientObject.CreditorIdentifier;
                case BelneTo.Rest.PaymentAPI.DataContracts.Models.TopUpTransfer topUpTransferClientObject:
                    return topUpTransferClientObject.Msisdn;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Generic initiate payment by sending accordingly serialized object of type <typeparamref name="TTransferObject"/>
        /// to client object <typeparamref name="TClientObject"/>. Method also supports validation. 
        /// </summary>
        /// <param name="apiClientObject">Client object for POST.</param>
        /// <param name="withValidation">Should the method also validate prior to initiation</param>
        /// <returns>Result of payment operation. Content of the <code>CommandResult</code> object dependes on the resource</returns>
        /// <exception cref="ArgumentNullException">Method expects the parameter <paramref name="apiClientObject"/> to be non-NULL. If NULL ArgumentNullException is thrown.</exception>
        public virtual async Task<CommandResult> InitiatePaymentAsync(TClientObject apiClientObject, string authorizationRequestType = "", bool withValidation = true)
        {
            Guard.ArgumentNotNull(apiClientObject, nameof(apiClientObject));
            ResponseData<CommandResult, TClientObject> apiResult;

            // When validation is requested, the same client object is first posted to validateUri.
            // The apiResult from that call is replaced by the initiation response below, so only
            // the initiation outcome decides the return value.
            if (withValidation)
            {
                Guard.ArgumentNotNullOrWhiteSpace(this.validateUri, nameof(this.validateUri));

                apiResult = await this.apiClient.PostAsync<CommandResult, TClientObject>(this.validateUri, apiClientObject);
            }

            Guard.ArgumentNotNullOrWhiteSpace(this.initiatePaymentUri, nameof(this.initiatePaymentUri));

            // AuthorizationInput carries a value taken from the client object so the authorization
            // step can refer to it. Context comes from the client's invocation context for a null
            // argument. A non-blank authorizationRequestType asks for that authorization before
            // the request is sent.
            RequestData<TClientObject> data = new RequestData<TClientObject>(initiatePaymentUri, apiClientObject)
            {
                Context = this.apiClient.GetInvocationContext(null),

                AuthorizationInput = this.GetAuthorizationInput(apiClientObject),
                AuthorizationRequestType = authorizationRequestType
            };

            apiResult = await this.apiClient.PostAsync<CommandResult, TClientObject>(data);

            // Cancellation is checked before data so that a cancelled authorization dialog always
            // yields an AuthorizeDialogCommandResult with IsCancelled set, never null or an error.
            if (apiResult.IsAuthorizationCanceled)
            {
                return new AuthorizeDialogCommandResult() { IsCancelled = true };
            }

            //success
            if (apiResult.HasData())
            {
                return apiResult.Data;
            }
            
            //api error
            if (apiResult.HasApiResultError())
            {
                await this.device.DisplayApiErrorsAsync(apiResult.ApiResultError);

                // The server errors have already been shown to the user, so ErrorMessage holds
                // only the literal property name "ApiResultError", not the server's text.
                return new ErrorCommandResult() { ErrorMessage = nameof(ResponseData.ApiResultError) };
            }
            
            //error
            if (apiResult.HasError())
            {
                return new ErrorCommandResult() { ErrorMessage = nameof(ResponseData.ApiResultError) };
            }

            // Null is returned when the response has no data, no API error and no other error.
            return null;
        }

        protected virtual TransactionFeeRequest PrepareFeeRequet(Models.PaymentTransferObject transferObject)
        {
            TransactionFeeRequest feerequest = new TransactionFeeRequest()
            {
                ArrangementNumber = string.Empty,
                ServiceCode =transferObject.Kind,
                TransactionAmount =new Rest.OfferAPI.DataContracts.Models.Currency()
                {
                    Amount = transferObject.InstructedAmount?.Amount ?? 0, //Amount passed as application/json type is decimal
                    Code   = string.IsNullOrWhiteSpace(transferObject.InstructedAmount?.Code) ? string.Empty : transferObject.InstructedAmount?.Code
                },
                ValueDate = transferObject.ValueDate,
                DebtorAccount     = transferObject.DebtorAccount.AccountNumber,  
                CreditorAccount   = transferObject.CreditorAccount.AccountNumber,
                Urgency           = transferObject.Urgent ? "RTGS" : "ACH"

            };
            return feerequest; 
        }

        /// <summary>
        /// Calculates fee for provided transaction. Valid only for: Credit transfer, Balance Trasfer, Cross border credit transfer, non-resident transfer, P2P transfer, top up transfer, wallet transfer
        /// </summary>
        /// <param name="transferObject"></param>
        /// <returns>The fee for the transaction</returns>
        /// <exception cref="ArgumentNullException">Method expects the parameter <paramref name="transferObject"/> to be non-NULL. If NULL ArgumentNullException is thrown.</exception>
        public virtual async Task<TransactionFeeCalculation> CalculateTransactionFeeAsync(Models.PaymentTransferObject transferObject)
        {
            Guard.ArgumentNotNull(apiClient, nameof(apiClient));
            Guard.ArgumentNotNull(transferObject, nameof(Models.PaymentTransferObject));

            TransactionFeeRequest feeRequest = PrepareFeeRequet(transferObject);

            ResponseData<TransactionFeeCalculation, TransactionFeeRequest> fee = await this.apiClient.PostAsync<TransactionFeeCalculation, TransactionFeeRequest>("v1/offer/calculations/transaction-fee", feeRequest);
            if(fee.HasData())
            {
                return fee.Data;
            }
            // Null means the fee service returned no calculation.
            return null; 
        }

        /// <summary>
        /// Checks if there is a name of the template
        /// </summary>
        /// <param name="templateName">Template name</param>
        /// <exception cref="CoreException">templateName is empty</exception>
        /// <exception cref="CoreException">templateName already exists</exception>
        protected virtual async Task ValidateTemplateName(string templateName, string templateId = "0")
        {
            if (string.IsNullOrWhiteSpace(templateName))
            {
                throw new CoreException("payment_template_name_is_mandatory");
            }

            DraftsGetListUriParams uriParams = new DraftsGetListUriParams
            {
                Name = templateName
            };

            ResponseData<DraftList> result = await this.apiClient.GetAsync<DraftList, DraftsGetListUriParams>(new RequestData<DraftsGetListUriParams>("v1/payment/drafts", uriParams));
            // Any returned draft whose DraftId differs from templateId counts as a clash. This
            // relies on the server having filtered the list by Name. With the default "0", every
            // match counts. When modifying, passing the template's own id keeps it from clashing
            // with itself.
            if (result != null && result.HasData() && result.Data.Drafts?.FirstOrDefault(x => x.DraftId != templateId) != null)
            {
                throw new CoreException("payment_there_is_already_template_with_the_same_name");
            }
        }

        /// <summary>
        /// Checks is there a template identifier
        /// </summary>
        /// <param name="templateId">Template Identifier</param>
        /// <exception cref="CoreException">templateId is empty</exception>
        protected virtual void ValidateTemplateIdentifier(string templateId)
        {
            if (string.IsNullOrWhiteSpace(templateId))
            {
                throw new CoreException("payment_template_identifier_is_mandatory");
            }            
        }

        /// <summary>
        /// Checks is there a transfer identifier
        /// </summary>
        /// <param name="transferId">Transfer Identifier that will be used for making a new draft</param>
        /// <exception cref="CoreException">transferId is empty</exception>
        protected virtual void ValidateTransferId(string transferId)
        {
            if (string.IsNullOrWhiteSpace(transferId))
            {
                throw new CoreException("payment_transfer_identifier_is_mandatory");
            }
        }

        /// <summary>
        /// Creates a Draft object from a transfer object.
        /// </summary>
        /// <param name="transferObject">Transfer object</param>
        /// <param name="templateName">Name of draft</param>
        /// <param name="isTemplate">Indicator that it is template</param>
        /// <param name="draftId">Draftid</param>
        /// <param name="validate">Should we validate</param>
        /// <returns>Created draft</returns>
        /// <exception cref="ArgumentNullException">Method expects the parameter <paramref name="transferObject"/> to be non-NULL. If NULL ArgumentNullException is thrown.</exception>
        public virtual async Task<Draft> CreateDraftObjecFromTransfertAsync(TTransferObject transferObject, string templateName, bool isTemplate, string draftId = "", bool validate = true)
        {
            Guard.ArgumentNotNull(convertService, nameof(convertService));
            Guard.ArgumentNotNull(transferObject, nameof(transferObject));

            if (validate)
            {
                // validates name
                await ValidateTemplateName(templateName);
            }
            
            // converts transfer object to draft
            TClientObject apiClientObject = await ConvertToClientObjectAsync(transferObject);
            return await CreateDraftObjectAsync(apiClientObject, templateName, isTemplate, draftId, validate);
        }

        /// <summary>
        ///  Creates a Draft object from API client object
        /// </summary>
        /// <param name="apiClientObject">Can be ConvertToClientObjectAsync or GetObjectFromTransferAsync value</param>
        /// <param name="templateName">Name of draft</param>
        /// <param name="isTemplate">Indicator that it is template</param>
        /// <param name="draftId">Draftid</param>
        /// <param name="validate">Should we validate</param>
        /// <returns>Created draft</returns>
        public virtual async Task<Draft> CreateDraftObjectAsync(TClientObject apiClientObject, string templateName, bool isTemplate, string draftId = "", bool validate = true)
        {
            Guard.ArgumentNotNull(apiClientObject, nameof(apiClientObject));

            if (validate)
            {
                // validates name
                await ValidateTemplateName(templateName);
            }

            // we expect all objects to be Instruction
            if (apiClientObject is Rest.PaymentAPI.DataContracts.Models.Instruction instruction)
            {
                Draft draft = new Draft
                {
                    Created = DateTime.Now,
                    Instruction = instruction,
                    TransferKind = instruction.Kind,
                    IsTemplate = isTemplate,
                    Name = templateName,
                    DraftId = draftId
                };
                return draft;
            }

            // A client object that is not an Instruction yields null. PostDraftAsync turns a null
            // draft into a CoreException.
            return null;
        }

        /// <summary>
        /// For cases when template is only transfer template
        /// </summary>
        /// <param name="transferObject">Transfer Object: AccountToAccountModelPayment, AtmCashBackPayment, BalanceTransferPayment,BasePayment, BillPayment, CrossBorderCreditPayment, CurrencyExchange, DirectDebitPayment, 
        /// FeePayment, NonResidentPayment, P2PPayment, StandingOrderPayment, StandingOrderTerminatePayment, TopUpPayment, TreasuryBondBuy, TreasuryBondSell, UtilityPayment, WalletPayment</param>
        /// <param name="templateName">Can not be null</param>
        /// <returns>CommandResult with TemplateIdentifier if the value is not null</returns>
        public virtual async Task<CommandResult> CreatePaymentTemplateAsync(TTransferObject transferObject, string templateName)
        {
            Guard.ArgumentNotNull(convertService, nameof(convertService));
            Guard.ArgumentNotNull(transferObject, nameof(transferObject));

            // validates name
            await ValidateTemplateName(templateName);
            
            // validate defaults to true here, so the name is checked again inside, each check
            // costing a drafts list request.
            Draft draft = await CreateDraftObjecFromTransfertAsync(transferObject, templateName, true);
            return await PostDraftAsync(draft);
        }

        /// <summary>
        /// Create a payment template from an API client object
        /// </summary>
        /// <param name="apiClientObject">Can be ConvertToClientObjectAsync or GetObjectFromTransferAsync value</param>
        /// <param name="templateName">Name of template</param>
        /// <returns>Command result</returns>
        public virtual async Task<CommandResult> CreatePaymentTemplateAsync(TClientObject apiClientObject, string templateName)
        {
            Guard.ArgumentNotNull(apiClientObject, nameof(apiClientObject));

            // validates name
            await ValidateTemplateName(templateName);
            
            Draft draft =  await CreateDraftObjectAsync(apiClientObject, templateName, true);
            return await PostDraftAsync(draft);
        }

        /// <summary>
        /// Creates a template based on an existing transfer
        /// </summary>
        /// <param name="transferId">Identifier of the transfer the template is based on</param>
        /// <param name="templateName">Can not be null</param>
        /// <returns>CommandResult with TemplateIdentifier if the value is not null</returns>
        public virtual async Task<CommandResult> CreatePaymentTemplateBasedOnTransferAsync(string transferId, string templateName)
        {
            ValidateTransferId(transferId);

            // validates name
            await ValidateTemplateName(templateName);

            // gets transfer
            ResponseData<Transfer> transfer = await this.apiClient.GetAsync<Transfer, TransfersGetUriParams>(new RequestData<TransfersGetUriParams>("v1/payment/transfers/{transfer-id}", new TransfersGetUriParams { TransferId = transferId }));
            // Thrown when the response has no data or the transfer has no Instruction, since a
            // template cannot be built from either.
            if(transfer?.HasData() == false || transfer.Data.Instruction == null) throw new NullReferenceException("Cannot get transfer");
            
            // The "as" cast yields null when the transfer's Instruction is not a TClientObject.
            // CreateDraftObjectAsync then throws ArgumentNullException.
            Draft draft = await CreateDraftObjectAsync(transfer.Data.Instruction as TClientObject, templateName, true);

            return await PostDraftAsync(draft);
        }

        /// <summary>
        ///  Post draft to API
        /// </summary>
        /// <param name="draft">the draft that will be posted</param>
        /// <returns>Command result</returns>
        public virtual async Task<CommandResult> PostDraftAsync(Draft draft)
        {
            Guard.ArgumentNotNull(apiClient, nameof(apiClient));
            
            if (draft == null)
            {
                throw new CoreException("payment_draft_cannot_be_created");
            }

            ResponseData<CommandResult, Draft> result = await apiClient.PostAsync<CommandResult, Draft>("v1/payment/drafts", draft);
            // The command result is returned as received. Data is null when the post produced
            // none.
            return result.Data;
        }

        /// <summary>For modifing only transfer template</summary>
        /// <param name="transferObject">Transfer with same properties that Template has</param>
        /// <param name="draftId">Template identifier</param>
        /// <param name="templateName">Name of the template</param>
        public virtual async Task<CommandResult> ModifyPaymentTemplateAsync(TTransferObject transferObject, string draftId, string templateName)
        {
            Guard.ArgumentNotNull(convertService, nameof(convertService));
            Guard.ArgumentNotNull(transferObject, nameof(transferObject));

            // validates name
            await ValidateTemplateName(templateName, draftId);

            // The name check runs before the identifier check, so a blank name is reported first.
            ValidateTemplateIdentifier(draftId);

            // converts transfer object to draft
            TClientObject apiClientObject = await ConvertToClientObjectAsync(transferObject);

            // Conversion must produce an object. Otherwise a NullReferenceException is thrown
            // before any request is built.
            if(apiClientObject == null)
            {
                throw new NullReferenceException("API client object");
            }

            // trying to make a draft
            // we expect all objects to be Instruction
            if (apiClientObject is Rest.PaymentAPI.DataContracts.Models.Instruction instruction)
            {
                ModifyDraftCommand draftModify = new ModifyDraftCommand
                {
                    Instruction = instruction,
                    TransferKind = instruction.Kind,
                    IsTemplate = true,
                    Name = templateName
                };

                // sends request
                RequestData<ModifyDraftCommand> input = new RequestData<ModifyDraftCommand>("v1/payment/drafts/{draft-id}", draftModify)
                {
                    RouteParams = new DraftsModifyUriParams
                    {
                        DraftId = draftId
                    }
                };

                ResponseData<CommandResult, ModifyDraftCommand> result = await apiClient.PutAsync<CommandResult, ModifyDraftCommand>(input);
                return result?.Data;
            }

            return null;
        }

        /// <summary>
        /// Prepares uri parameter based on the cuttent kind of payment
        /// </summary>
        public virtual PurposeCodesGetListUriParams PreparePurposeCodesGetListUriParams(string kind)
        {
            PurposeCodesGetListUriParams   uriParams = new PurposeCodesGetListUriParams();

            // Only "credit-transfer" restricts purpose codes to the domestic payout currency.
            // Every other kind, including null, sends no currency filter.
            switch (kind)
            {
                case "credit-transfer":
                    uriParams.PayoutCurrency = "domestic-currency";
                    break;
                default:
                    break;
            }
            return uriParams; 
        }

        /// <summary>
        /// Gets purpose codes for the given kind of payment
        /// </summary>
        /// <returns>PurposeCode list</returns>
        public virtual async Task<System.Collections.Generic.List<BelneTo.Rest.PaymentAPI.DataContracts.Models.PurposeCode>> GetPurposeCodeByKindAsync(string kind)
        {
            Guard.ArgumentNotNull(apiClient, nameof(apiClient));

            PurposeCodesGetListUriParams   uriParams = PreparePurposeCodesGetListUriParams(kind);
            // A page size of int.MaxValue asks for the whole list in a single page.
            Paging                              paging = new Rest.Common.DataContracts.Paging() { PageSize = int.MaxValue, PageNumber = 1 };
            Sorting                            sorting = new Rest.Common.DataContracts.Sorting() { SortOrder = "asc", SortBy = "code" };

            ResponseData<PurposeCodeList>        result = await apiClient.GetAsync<PurposeCodeList, PurposeCodesGetListUriParams>(new RequestData<PurposeCodesGetListUriParams>("v1/payment/purpose-codes", uriParams, paging, sorting));
            if (result.HasData() && result.Data.Items?.Count > 0)
            {
                // This strips the code prefix from each description and edits the returned items
                // in place. For example, code "101" with description "101 - Salary" becomes
                // "Salary". A description without the prefix is only trimmed.
                result.Data.Items.ForEach(x => x.CodeDescription = x.CodeDescription.Replace($"{x.Code} -", string.Empty).Trim());

                return result.Data.Items;
            }

            // An empty or missing list gives null rather than an empty list. Callers must check
            // for null.
            return null;
        }

        /// <summary>
        /// Gets countries from reference api that have country code which are needed for fiscal services
        /// </summary>
        public virtual async Task<System.Collections.Generic.List<Country>> GetCountriesByCounrtyCodeAsync()
        {
            CountriesGetListUriParams uriParams = new CountriesGetListUriParams();
            Paging paging = new Rest.Common.DataContracts.Paging() { PageSize = int.MaxValue, PageNumber = 1 };
            Sorting sorting = new Rest.Common.DataContracts.Sorting() { SortOrder = "asc", SortBy = "name" };

            ResponseData<CountryList> result = await apiClient.GetAsync<CountryList, CountriesGetListUriParams>(new RequestData<CountriesGetListUriParams>("v1/reference/countries", uriParams, paging, sorting));
            if (result.HasData() && result.Data.Items?.Count > 0)
            {
                return result.Data.Items;
            }
            // As with purpose codes, an empty result gives null.
            return null;
        }

        /// <summary>
        /// Set transaction geolocation
        /// </summary>
        public virtual async Task<CommandResult> SetPaymentGeolocationAsync(string transferId)
        {
            var location = await Xamarin.Essentials.Geolocation.GetLastKnownLocationAsync();
            // Reverse geocoding uses the last known coordinates. Only the CountryName of the first
            // placemark is sent as MappedAddress.
            IEnumerable<Placemark> placemarks = await Geocoding.GetPlacemarksAsync(new Xamarin.Essentials.Location { Latitude = location.Latitude, Longitude = location.Longitude });
            SetTransferGeolocationCommand locgeo = new SetTransferGeolocationCommand()
            {
                Geolocation = new Device { Lat = (decimal)location.Latitude, LongProperty = (decimal)location.Longitude, MappedAddress = placemarks?.FirstOrDefault()?.CountryName }
            };

            // The transfer id is inserted into the route by concatenation, not through route
            // parameters.
            ResponseData<CommandResult , SetTransferGeolocationCommand> res = await this.apiClient.PutAsync<CommandResult, SetTransferGeolocationCommand>("v1/payment/transfers/"+transferId+"/geolocation", locgeo);
            if (res.HasData())
            {
                // The confirmation message is shown only when the server returns data.
                await device.DisplayMessageAsync(DEMApplication.Current.Translation.Translate("payment_geolocation_set"));
                return res?.Data;
            }
            return null;
        }

        /// <summary>
        /// Gets a transfer in PDF format, sets a file path in the right format with .pdf
        /// </summary>
        /// <param name="transferId">Id of transfer that already is sent by client</param>
        /// <param name="kind">Kind of transfer that already is sent by client</param>
        /// <returns>download result that contains PDF file</returns>
        public virtual async Task<DownloadResult> GetPaymentDocumentAsync(string transferId, string kind)
        {
            string template = "";
            // The transfer kind selects the correspondence template name. Kinds not listed leave
            // the template name empty.
            switch (kind)
            {
                case "balance-transfer":
                    template = "Payment_BalanceTransfer";
                    break;
                case "credit-transfer":
                    template = "Payment_CreditTransfer";
                    break;
                case "direct-debit":
                    template = "Payment_DirectDebit";
                    break;
                case "cash-in-transfer":
                    template = "Payment_CashInTransfer";
                    break;
                case "cross-border-credit-transfer":
                    template = "Payment_CrossBorderCreditTransfer";
                    break;
                case "nonresident-transfer":
                    template = "Payment_NonResidentTransfer";
                    break;
                case "p2p-transfer":
                    template = "Payment_PeerToPeerTransfer";
                    break;
                case "topup-transfer":
                    template = "Payment_TopupTransfer";
                    break;
                case "bill-payment":
                    template = "Payment_BillPayment";
                    break;
                case "wallet-transfer":
                    template = "Payment_WalletTransfer";
                    break;
                default:
                    break;
            }

            RenderContentCommand render = new RenderContentCommand
            {
                Data = $"<parameters><Language>en-US</Language><TransferId>{transferId}</TransferId><Ctx_CustomerId>{DEMApplication.Current.Session.UserId}</Ctx_CustomerId><Ctx_CustomerName>{DEMApplication.Current.Session.User.GetFullName()}</Ctx_CustomerName></parameters>",
                FormatType = "pdf",
                Template = template
            };
            
            ResponseData<DownloadResult, RenderContentCommand> result = await apiClient.PostAsync<DownloadResult, RenderContentCommand>("v1/correspondence/templates/render", render);
            if (result.HasData())
            {
                return result?.Data;
            }
            // Null means no document was rendered.
            return null;
        }

        /// <summary>
        /// Saves byte array into the file on the device
        /// </summary>
        /// <returns>file path</returns>
        public virtual async Task<string> GetTransactionPdfFilePathAsync(string transferId, string kind)
        {
            string path = "";
            DownloadResult data = await GetPaymentDocumentAsync(transferId, kind);
            IFileLauncher launcher = DEMApplication.Current.ResolveService<IFileLauncher>();
            // The file name combines user id, kind and transfer id. For user 42, kind
            // "credit-transfer" and transfer "T1", it is "DEM-42-credit-transfer-T1.pdf". The
            // content passed on is null when no document was returned.
            path = launcher.SaveFile(data?.Content, $"DEM-{DEMApplication.Current.Session.UserId}-{kind}-{transferId}.pdf");
            return path;
        }
    }
}
