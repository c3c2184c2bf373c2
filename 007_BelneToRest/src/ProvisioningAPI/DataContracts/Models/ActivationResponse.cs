using System;
using BelneTo.Rest.Common.DataContracts;
using System.Runtime.Serialization;

namespace BelneTo.Rest.ProvisioningAPI.DataContracts.Models
{
    /// <summary>
    /// Activation response
    /// </summary>
    [DataContract(Name = "activation-response", Namespace = "provisioning")]
    [Serializable]
    public class ActivationResponse
    {
        /// <summary>
        /// Gets or sets the activation code
        /// </summary>
		[DataMember(Name = "activation-code")]
		public string ActivationCode { get; set; }
    }
}
