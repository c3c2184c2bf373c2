using BelneTo.Rest.Common.Context;
using BelneTo.Rest.ProvisioningAPI.DataContracts.Models;
using System.Threading.Tasks;

namespace BelneTo.Rest.ProvisioningAPI.Interface
{
    /// <summary>
    /// Handles provisioning API activation requests
    /// </summary>
    public interface IProvisioningManager
    {
        /// <summary>
        /// Creates an activation code
        /// </summary>
        /// <returns>ActivationResponse object.</returns>
        Task<ActivationResponse> CreateActivationCodeAsync(ClientOperationContext currentInvocationContext);

        /// <summary>
        /// Creates an activation code
        /// </summary>
        /// <returns>ActivationResponse object.</returns>
        ActivationResponse CreateActivationCode(ClientOperationContext currentInvocationContext);
    }
}
