/*
 * A pricing condition with a title, an effective date and a list of currency strings. Each member
 * is omitted from data contract output when null, while an empty currency list is still written.
 */
using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.Models {
    [XmlRoot(Namespace = "http://bank-services.example/arrangement")]
    [DataContract(Namespace = "arrangement", Name = "pricing-condition")]
    public class PricingCondition {
        [DataMember(Name = "title", EmitDefaultValue = false)]
        public string Title { get; set; }

        [DataMember(Name = "effective-date", EmitDefaultValue = false)]
        public DateTime? EffectiveDate { get; set; }

        [DataMember(Name = "currencies", EmitDefaultValue = false)]
        public List<string> Currencies { get; set; }
    }
}
