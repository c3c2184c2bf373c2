/*
 * Pairs a key id and a language id with a string Value, giving one entry of localized text with
 * its own row id.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI
{
    [Serializable]
    [DataContract(Name = "localization-string", Namespace = "dialog")]
    public class LocalizationString
    {
        [DataMember(Name = "localization-string-id")]
        public int LocalizationStringId { get; set; }

        /// <summary>
        /// KeyId is a plain int, the same type as the title-key and tooltip-key members elsewhere
        /// in this model.
        /// </summary>
        [DataMember(Name = "key-id")]
        public int KeyId { get; set; }

        [DataMember(Name = "language-id")]
        public int LanguageId { get; set; }

        [DataMember(Name = "value")]
        public string Value { get; set; }
    }
}
