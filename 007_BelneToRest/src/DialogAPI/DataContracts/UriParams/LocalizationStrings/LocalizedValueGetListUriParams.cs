/*
 * Filters localized values by a required culture name, with an optional key and sync timestamp.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.UriParams.LocalizationStrings
{
    [DataContract(Name = "localized-value-get-list-uri-params", Namespace = "dialog")]
    public class LocalizedValueGetListUriParams
    {
        /// <summary>
        /// A bare Required keeps AllowEmptyStrings false, so an empty or whitespace culture name
        /// fails validation.
        /// </summary>
        [Required]
        [DataMember(Name = "culture-name")]
        public string CultureName { get; set; }

        [DataMember(Name = "localized-key")]
        public string LocalizedKey { get; set; }

        /// <summary>
        /// A null timestamp is left out of the serialized output.
        /// </summary>
        [DataMember(Name = "sync-timestamp", EmitDefaultValue = false)]
        public DateTime? SyncTimestamp { get; set; }
    }
}
