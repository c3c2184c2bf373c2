/*
 * Result of an AML check: a nullable numeric rating and a reliability string, both left out when
 * null. The [Serializable] attribute also permits runtime serialization.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.FraudAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "aml-status", Namespace = "fraud")]
    public class AmlStatus
    {
        [DataMember(Name = "rating", EmitDefaultValue = false)]
        public Nullable<int> Rating { get; set; }

        [DataMember(Name = "reliability", EmitDefaultValue = false)]
        public string Reliability { get; set; }
    }
}
