/*
 * A named set of localization strings with an id and a Changed timestamp.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI
{
    [Serializable]
    [DataContract(Namespace = "dialog", Name = "localization")]
    public class Localization
    {
        [DataMember(Name = "localization-id")]
        public int LocalizationId { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        /// <summary>
        /// LocalizationStrings starts null here, whereas LocalizationKey initializes its list.
        /// </summary>
        [DataMember(Name = "localization-strings")]
        public List<LocalizationString> LocalizationStrings { get; set; }

        /// <summary>
        /// Changed is a non-nullable DateTime, so an unset value is written as DateTime.MinValue.
        /// </summary>
        [DataMember(Name = "changed")]
        public System.DateTime Changed { get; set; }
    }
}
