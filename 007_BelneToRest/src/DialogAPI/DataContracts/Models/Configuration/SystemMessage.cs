/*
 * One system message record with an id, a language id and a validity window. Both bounds are
 * non-nullable DateTime, so a missing value deserializes as the default DateTime rather than null.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.Configuration
{
    [Serializable]
    [DataContract(Name="system-message", Namespace = "dialog")]
    public class SystemMessage
    {
        [DataMember(Name = "system-message-id")]
        public string SystemMessageId { get; set; }

        [DataMember(Name = "language-id")]
        public string LanguageId { get; set; }

        [DataMember(Name = "valid-from")]
        public DateTime ValidFrom { get; set; }

        [DataMember(Name = "valid-to")]
        public DateTime ValidTo { get; set; }
    }
}
