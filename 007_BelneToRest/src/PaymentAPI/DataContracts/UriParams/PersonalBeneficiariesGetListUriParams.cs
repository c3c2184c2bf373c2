using System;
using System.Runtime.Serialization;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.Rest.PaymentAPI.DataContracts.UriParams
{
    /// <summary>
    /// Operation URI parameters for getting list of personal beneficiaries.
    /// </summary>
    [Serializable]
    [DataContract(Name = "personal-beneficiaries-get-list-uri-params", Namespace = "payment")]
    public class PersonalBeneficiariesGetListUriParams
    {
        /// <summary>
        /// Name of beneficiary.
        /// </summary>
        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// Address beneficiary.
        /// </summary>
        [DataMember(Name = "address", EmitDefaultValue = false)]
        public Address Address { get; set; }

        /// <summary>
        /// Customer account.
        /// </summary>
        [DataMember(Name = "account", EmitDefaultValue = false)]
        public string Account { get; set; }
    }
}
