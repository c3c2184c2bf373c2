/*
 * A securities arrangement that extends AccountArrangement with a maturity date, a whole-number
 * quantity and a decimal nominal value. Each added member is nullable and left out of data
 * contract output when unset.
 */
using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.Models {
    [XmlRoot(Namespace = "http://bank-services.example/arrangement")]
    [DataContract(Namespace = "arrangement", Name = "securities-arrangement")]
    public class SecuritiesArrangement : AccountArrangement {
        [DataMember(Name = "maturity-date", EmitDefaultValue = false)]
        public DateTime? MaturityDate { get; set; }

        [DataMember(Name = "quantity", EmitDefaultValue = false)]
        public int? Quantity { get; set; }

        [DataMember(Name = "nominal-value", EmitDefaultValue = false)]
        public decimal? NominalValue { get; set; }
    }
}
