/*
 * One localization entry: a numeric id, a name and its list of LocalizationString values.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "localization", Namespace = "dialog")]
    public class Localization
    {
        /// <summary>
        /// The id is always written, even when 0; the name and the strings are left out when null.
        /// </summary>
        [DataMember(Name = "localization-id", EmitDefaultValue = true)]
        public Int32 LocalizationId { get; set; }

        [DataMember(Name = "name", EmitDefaultValue = false)]
        public String Name { get; set; }

        [DataMember(Name = "localization-strings", EmitDefaultValue = false)]
        public List<LocalizationString> LocalizationStrings { get; set; }
    }
}
