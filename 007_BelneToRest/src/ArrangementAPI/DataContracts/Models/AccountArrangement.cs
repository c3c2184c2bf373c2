/*
 * Extends the base arrangement contract with account fields: a list of currency codes, one primary
 * currency, the Eapr and Napr rates and an IBAN. Each of these is serialized only when it is set.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.Models
{
    [DataContract(Name = "account-arrangement", Namespace = "arrangement")]
    [XmlRoot(Namespace = "http://vendor.example/arrangement")]
    public class AccountArrangement : Arrangement
    {
        [DataMember(Name = "currencies", EmitDefaultValue = false)]
        public List<string> Currencies { get; set; }

        [DataMember(Name = "primary-currency", EmitDefaultValue = false)]
        public string PrimaryCurrency { get; set; }

        /// <summary>
        /// Eapr is nullable, so an unknown rate is left out of the output instead of being written
        /// as 0. Napr below works the same way.
        /// </summary>
        [DataMember(Name = "eapr", EmitDefaultValue = false)]
        public decimal? Eapr { get; set; }

        [DataMember(Name = "napr", EmitDefaultValue = false)]
        public decimal? Napr { get; set; }

        [DataMember(Name = "iban", EmitDefaultValue = false)]
        public string Iban { get; set; }
    }
}
