/*
 * One mandate entry in an InitiateMandateRequestCommand: the arrangement number, a nickname and
 * the customer number, each omitted from the payload while null.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "mandate", Namespace = "order")]
    public class Mandate
    {
        [DataMember(Name = "arrangement-number", EmitDefaultValue = false)]
        public string ArrangementNumber { get; set; }

        [DataMember(Name = "nickname", EmitDefaultValue = false)]
        public string Nickname { get; set; }

        [DataMember(Name = "customer-number", EmitDefaultValue = false)]
        public string CustomerNumber { get; set; }
    }
}
