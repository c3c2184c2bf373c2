/*
 * Debtor party of a transfer, mirroring Creditor member for member: name, address, city and
 * country code, each left out of the payload while null.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "debtor", Namespace = "order")]
    public class Debtor
    {
        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(Name = "address", EmitDefaultValue = false)]
        public string Address { get; set; }

        [DataMember(Name = "city", EmitDefaultValue = false)]
        public string City { get; set; }

        [DataMember(Name = "country-code", EmitDefaultValue = false)]
        public string CountryCode { get; set; }
    }
}
