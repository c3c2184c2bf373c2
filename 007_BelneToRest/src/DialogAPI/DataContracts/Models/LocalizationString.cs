/*
 * One translated value, linked to a key and to a language through nullable integer ids.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "localization-string", Namespace = "dialog")]
    public class LocalizationString
    {
        [DataMember(Name = "localization-string-id", EmitDefaultValue = true)]
        public Int32 LocalizationStringId { get; set; }

        /// <summary>
        /// KeyId and LanguageId are nullable and dropped from the output when null;
        /// LocalizationStringId is written even when 0.
        /// </summary>
        [DataMember(Name = "key-id", EmitDefaultValue = false)]
        public Int32? KeyId { get; set; }

        [DataMember(Name = "language-id", EmitDefaultValue = false)]
        public Int32? LanguageId { get; set; }

        [DataMember(Name = "value", EmitDefaultValue = false)]
        public String Value { get; set; }
    }
}
