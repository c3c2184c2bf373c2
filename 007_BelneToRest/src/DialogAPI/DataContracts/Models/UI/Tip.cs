/*
 * Holds one tip text for a service code, with an optional localization key id that may be null.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI
{
    [Serializable]
    [DataContract(Name = "tip", Namespace = "dialog")]
    public class Tip
    {
        [DataMember(Name = "tip")]
        public int TipId { get; set; }

        /// <summary>
        /// ServiceCode here is the code as a string, not the ServiceCode class of this namespace.
        /// </summary>
        [DataMember(Name = "service-code")]
        public string ServiceCode {get;set;}

        [DataMember(Name = "content")]
        public string Content { get; set; }

        [DataMember(Name = "localization-key-id")]
        public int? LocalizationKeyId { get; set; }
    }
}
