/*
 * Data contract for one language: a numeric id, a culture string and a display name. All three are
 * written even when null or zero.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.UI
{
    [Serializable]
    [DataContract(Namespace = "dialog", Name = "language")]
    public class Language
    {
        [DataMember(Name = "language-id")]
        public int LanguageId { get; set; }
        [DataMember(Name = "culture")]
        public string Culture { get; set; }
        [DataMember(Name = "name")]
        public string Name { get; set; }
    }
}
