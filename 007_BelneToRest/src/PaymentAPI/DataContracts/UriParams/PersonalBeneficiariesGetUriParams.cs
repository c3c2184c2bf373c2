using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.PaymentAPI.DataContracts.UriParams
{
    /// <summary>
    /// Operation URI parameters for getting personal beneficiary.
    /// </summary>
    [Serializable]
    [DataContract(Name = "personal-beneficiaries-get-uri-params", Namespace = "payment")]
    public class PersonalBeneficiariesGetUriParams
    {
        /// <summary>
        /// The identifier of the personal beneficiary that is requested.
        /// </summary>
        [DataMember(Name = "beneficiary-id", EmitDefaultValue = false)]
        public string BeneficiaryId { get; set; }
    }
}
