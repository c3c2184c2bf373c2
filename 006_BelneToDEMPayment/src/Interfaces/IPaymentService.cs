using BelneTo.DEM.Core;
using BelneTo.DEM.Payment.Models;
using BelneTo.Rest.Common.DataContracts;
using BelneTo.Rest.OfferAPI.DataContracts.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;
using BelneTo.Rest.PaymentAPI.DataContracts.UriParams;
using BelneTo.Rest.ReferenceAPI.DataContracts.Models;
using System.Collections.Generic;
using System.Threading.Tasks;
using Draft = BelneTo.Rest.PaymentAPI.DataContracts.Models.Draft;

namespace BelneTo.DEM.Payment.Interfaces
{
    /// <summary>
    /// Service abstraction for Payment.
    /// </summary>
    public interface IPaymentService<TTransferObject, TClientObject, TValidateObject> : IApplicationService
    {
        /// <summary>
        /// Validates base payment.
        /// </summary>
        /// <param name="transferObject">Payment transfer object from screens.</param>
        /// <returns>Valdation result.</returns>
        Task<ResponseData<CommandResult>> ValidatePaymentAsync(TTransferObject transferObject);

        /// <summary>
        /// Validates specific payment type.
        /// </summary>
        /// <param name="apiClientObject">Payment API client object.</param>
        /// <returns>Valdation result.</returns>
        Task<ResponseData<CommandResult>> ValidatePaymentAsync(TValidateObject apiClientObject);

        /// <summary>
        /// Initiates base payment.
        /// </summary>
        /// <param name="transferObject">Payment transfer object from screens.</param>
        /// <param name="withValidation">This parameter allows to skip validation in specific use cases.</param>
        /// <returns>Payment result.</returns>
        Task<CommandResult> InitiatePaymentAsync(TTransferObject transferObject, bool withValidation = true);

        /// <summary>
        /// Initiates specific payment type.
        /// </summary>
        /// <param name="apiClientObject">Payment API client object.</param>
        /// <param name="authorizationRequestType">This parameter is used in HB array.</param>
        /// <param name="withValidation">This parameter allows to skip validation in specific use cases.</param>
        /// <returns>Payment result.</returns>
        Task<CommandResult> InitiatePaymentAsync(TClientObject apiClientObject, string authorizationRequestType = "", bool withValidation = true);

        /// <summary>
        /// Allows to calculate transaction fee.
        /// </summary>
        /// <param name="transferObject">Payment transfer object from screens.</param>
        /// <returns>Payment result.</returns>
        Task<TransactionFeeCalculation> CalculateTransactionFeeAsync(PaymentTransferObject transferObject);

        // Save as template
        /// <summary>
        /// Create or modify current template.
        /// </summary>
        /// <param name="apiClientObject">Payment API client object.</param>
        /// <param name="templateName">New template name.</param>
        /// <param name="isTemplate">This parameter is used in Draft Object.</param>
        /// <param name="draftId">This parameter is used to modify current template.</param>
        /// <returns><see cref="Draft"/>.</returns>
        Task<Draft> CreateDraftObjectAsync(TClientObject apiClientObject, string templateName, bool isTemplate, string draftId, bool validate);

        /// <summary>
        /// Create or modify current template from given transfer.
        /// </summary>
        /// <param name="transferObject">Payment transfer object from screens.</param>
        /// <param name="templateName">New template name.</param>
        /// <param name="isTemplate">This parameter is used in Draft Object.</param>
        /// <param name="draftId">This parameter is used to modify current template.</param>
        /// <returns><see cref="Draft"/>.</returns>
        Task<Draft> CreateDraftObjecFromTransfertAsync(TTransferObject transferObject, string templateName, bool isTemplate, string draftId, bool validate);


        /// <summary>
        /// Create new template from current transfer.
        /// </summary>
        /// <param name="transferObject">Payment transfer object from screens.</param>
        /// <param name="templateName">New template name.</param>
        /// <returns>Payment result.</returns>
        Task<CommandResult> CreatePaymentTemplateAsync(TTransferObject transferObject, string templateName);

        /// <summary>
        /// Create new template from specific payment type.
        /// </summary>
        /// <param name="apiClientObject">Payment API client object.</param>
        /// <param name="templateName">New template name.</param>
        /// <returns>Payment result.</returns>
        Task<CommandResult> CreatePaymentTemplateAsync(TClientObject apiClientObject, string templateName);

        /// <summary>
        /// Create new template.
        /// </summary>
        /// <param name="transferId">Current transfer id.</param>
        /// <param name="templateName">New template name.</param>
        /// <returns>Payment result.</returns>
        Task<CommandResult> CreatePaymentTemplateBasedOnTransferAsync(string transferId, string templateName);

        /// <summary>
        /// Allows set payment geolocation.
        /// </summary>
        /// <param name="transferId">Current transfer id.</param>
        /// <returns>Payment result.</returns>
        Task<CommandResult> SetPaymentGeolocationAsync(string transferId);

        /// <summary>
        /// Modify new template.
        /// </summary>
        /// <param name="transferObject">Payment transfer object from screens.</param>
        /// <param name="draftId">This parameter is used to modify current template.</param>
        /// <param name="templateName">Modified template name.</param>
        /// <returns><see cref="CommandResult"/></returns>
        Task<CommandResult> ModifyPaymentTemplateAsync(TTransferObject transferObject, string draftId, string templateName);

        /// <summary>
        /// Process draft command.
        /// </summary>
        /// <param name="draft">Draft to proccess in API.</param>
        /// <returns></returns>
        Task<CommandResult> PostDraftAsync(Draft draft);

        /// <summary>
        /// Prepare params for purpose codes uri request.
        /// </summary>
        /// <param name="kind">Payment type.</param>
        /// <returns></returns>
        PurposeCodesGetListUriParams PreparePurposeCodesGetListUriParams(string kind);

        /// <summary>
        /// Get PurposeCode list by kind.
        /// </summary>
        /// <param name="kind">"trn" or "bfr" or "hompay.
        /// Value can be modified in <see cref="PreparePurposeCodesGetListUriParams"/>"/></param>
        /// <returns></returns>
        Task<List<PurposeCode>> GetPurposeCodeByKindAsync(string kind);

        /// <summary>
        /// Get country list with country code equals "1052, 1000, 1013, 1001".
        /// </summary>
        /// <returns></returns>
        Task<List<Country>> GetCountriesByCounrtyCodeAsync();

        /// <summary>
        /// Get payment document from API.
        /// </summary>
        /// <param name="transferId">Transfer id from API. After ExecutePayment is <see cref="CommandResult.OriginAPIObjectId"/>.</param>
        /// <param name="kind">Transaction kind. Values: "PaymentHistory", "MessageHistory", "Transaction", "HomeTransferHistory".</param>
        /// <returns></returns>
        Task<DownloadResult> GetPaymentDocumentAsync(string transferId, string kind);

        /// <summary>
        /// Gets the path of the transaction PDF file.
        /// </summary>
        /// <param name="transferId">Transfer id from API.</param>
        /// <param name="kind">Transaction kind.</param>
        /// <returns>File path.</returns>
        Task<string> GetTransactionPdfFilePathAsync(string transferId, string kind);

        /// <summary>
        /// Convert transfer object to client object payment.
        /// </summary>
        /// <param name="transferObject">Payment type to convert.</param>
        /// <returns>Client object.</returns>
        Task<TClientObject> ConvertToClientObjectAsync(TTransferObject transferObject);
    }
}
