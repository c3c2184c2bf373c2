/*
 * A savings plan with an iteration string and a nullable decimal amount, nested inside TermDeposit
 * under savings-plan. Both members are omitted when null.
 */
using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.Models {
    [XmlRoot(Namespace = "http://bank-services.example/arrangement")]
    [DataContract(Namespace = "arrangement", Name = "savings-plan")]
    public class SavingsPlan {
        [DataMember(Name = "iteration", EmitDefaultValue = false)]
        public string Iteration { get; set; }

        [DataMember(Name = "amount", EmitDefaultValue = false)]
        public decimal? Amount { get; set; }
    }
}
