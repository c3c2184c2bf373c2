/*
 * Looks up one localized value by culture name and key, both marked Required.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.UriParams.LocalizationStrings
{
    [DataContract(Name = "localized-value-get-uri-params", Namespace = "dialog")]
    public class LocalizedValueGetUriParams
    {
        [Required]
        [DataMember(Name = "culture-name")]
        public string CultureName { get; set; }

        /// <summary>
        /// Validation fails if either one is null, empty or whitespace.
        /// </summary>
        [Required]
        [DataMember(Name = "localized-key")]
        public string LocalizedKey { get; set; }
    }
}
