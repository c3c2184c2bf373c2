/*
 * Creditor party of a transfer: name, address, city and country code, each a plain string that is
 * omitted when null; Debtor has the same members and wire names.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "creditor", Namespace = "order")]
    public class Creditor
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
