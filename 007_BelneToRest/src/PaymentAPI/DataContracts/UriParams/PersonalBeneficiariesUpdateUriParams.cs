using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.PaymentAPI.DataContracts.UriParams
{
    /// <summary>
    /// Operation URI parameters for updating personal beneficiaries.
    /// </summary>
    [Serializable]
    [DataContract(Name = "personal-beneficiaries-update-uri-params", Namespace = "payment")]
    public class PersonalBeneficiariesUpdateUriParams
    {
        /// <summary>
        /// The identifier of the personal beneficiary that has to be updated.
        /// </summary>
        [DataMember(Name = "beneficiary-id", EmitDefaultValue = false)]
        public string BeneficiaryId { get; set; }
    }
}
