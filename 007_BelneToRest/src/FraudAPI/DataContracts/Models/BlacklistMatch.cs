/*
 * One blacklist hit: a matched name with a nullable match percentage. BlacklistStatus gathers
 * these, and null members are omitted.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.FraudAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "blacklist-match", Namespace = "fraud")]
    public class BlacklistMatch
    {
        [DataMember(Name = "percentage", EmitDefaultValue = false)]
        public Nullable<decimal> Percentage { get; set; }

        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }
    }
}
