/*
 * An overdraft facility arrangement that extends AccountArrangement with a limit amount, a
 * maturity date and a current-account string. Each added member is omitted when null. XmlRoot sets
 * the element namespace when XmlSerializer writes this type as the root.
 */
using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.Models {
    [XmlRoot(Namespace = "http://bank-services.example/arrangement")]
    [DataContract(Namespace = "arrangement", Name = "overdraft-facility")]
    public class OverdraftFacility : AccountArrangement {
        [DataMember(Name = "limit-amount", EmitDefaultValue = false)]
        public decimal? LimitAmount { get; set; }

        [DataMember(Name = "maturity-date", EmitDefaultValue = false)]
        public DateTime? MaturityDate { get; set; }

        [DataMember(Name = "current-account", EmitDefaultValue = false)]
        public string CurrentAccount { get; set; }
    }
}
