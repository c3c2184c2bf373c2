/*
 * Creates a personal beneficiary in two steps. The injected converter first turns a
 * BeneficiaryTransferObject into the REST Beneficiary contract, and the API client then posts that
 * contract. The three dependencies are null-checked once at construction and kept for the object's
 * lifetime.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Payment.Interfaces;
using BelneTo.Rest.Common.DataContracts;
using System.Threading.Tasks;
using Rest = BelneTo.Rest.PaymentAPI.DataContracts;

namespace BelneTo.DEM.Payment.Services
{
    public class BeneficiaryService : IBeneficiaryService
    {
        protected readonly IApiClient apiClient;
        protected readonly IDebugService debug;
        /// <summary>
        /// The null initializer never survives, because the constructor always assigns a guarded,
        /// non-null value.
        /// </summary>
        protected readonly IConvertTransferObjectToApiClientModelService convertService = null;
        
        public BeneficiaryService(IApiClient apiClient, IDebugService debug, IConvertTransferObjectToApiClientModelService convertService)
        {
            // Guard.ArgumentNotNull both checks and returns its argument, so each field is
            // validated and assigned in one step.
            this.debug = Guard.ArgumentNotNull(debug, nameof(debug));
            this.apiClient = Guard.ArgumentNotNull(apiClient, nameof(apiClient));
            this.convertService = Guard.ArgumentNotNull(convertService, nameof(convertService));
        }

        public virtual async Task<CommandResult> PostBeneficaryAsync(BeneficiaryTransferObject source)
        {
            Guard.ArgumentNotNull(this.apiClient, nameof(this.apiClient));
            Guard.ArgumentNotNull(this.convertService, nameof(this.convertService));

            Rest.PaymentAPI.DataContracts.Models.Beneficiary beneficiary = await this.convertService.ConvertFromBeneficiaryTransferObjectToBeneficiaryAsync(source);

            // A null conversion result stops the call before any request is sent. The message
            // passed to CoreException is a translation key, not display text.
            if (beneficiary == null) throw new CoreException("payment_beneficiary_cannot_be_created");

            // The first type argument is the expected response payload and the second is the
            // request body sent to the personal-beneficiaries route.
            var result = await this.apiClient.PostAsync<CommandResult, Rest.PaymentAPI.DataContracts.Models.Beneficiary>("v1/payment/personal-beneficiaries", beneficiary);

            // Only the Data part of the API response is returned, so callers get the CommandResult
            // itself rather than its wrapper.
            return result.Data;
        }
    }
}
