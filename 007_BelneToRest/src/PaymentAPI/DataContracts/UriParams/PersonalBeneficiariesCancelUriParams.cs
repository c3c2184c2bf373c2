using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.PaymentAPI.DataContracts.UriParams
{
    /// <summary>
    /// Operation URI parameters for canceling personal beneficiaries.
    /// </summary>
    [Serializable]
    [DataContract(Name = "personal-beneficiaries-cancel-uri-params", Namespace = "payment")]
    public class PersonalBeneficiariesCancelUriParams
    {
        /// <summary>
        /// The identifier of the personal beneficiary that has to be canceled.
        /// </summary>
        [DataMember(Name = "beneficiary-id", EmitDefaultValue = false)]
        public string BeneficiaryId { get; set; }
    }
}
