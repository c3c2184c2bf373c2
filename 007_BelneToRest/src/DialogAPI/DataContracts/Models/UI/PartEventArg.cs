/*
 * Links a producer part id to a consumer part id with an event type name, an argument and the
 * argument's type, all kept as strings.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI
{
    [Serializable]
    [DataContract(Name = "part-event-arg", Namespace = "dialog")]
    public class PartEventArg
    {
        [DataMember(Name = "part-event-arg-id")]
        public int PartEventArgId { get; set; }

        /// <summary>
        /// Both ends are plain int ids rather than Part objects, so the parts themselves must be
        /// looked up elsewhere.
        /// </summary>
        [DataMember(Name = "producer-part-id")]
        public int ProducerPartId { get; set; }
        
        [DataMember(Name = "consumer-part-id")]
        public int ConsumerPartId { get; set; }
        
        [DataMember(Name = "argument")]
        public string Argument { get; set; }

        [DataMember(Name = "argument-type")]
        public string ArgumentType { get; set; }

        [DataMember(Name = "event-type")]
        public string EventType { get; set; }
    }
}
