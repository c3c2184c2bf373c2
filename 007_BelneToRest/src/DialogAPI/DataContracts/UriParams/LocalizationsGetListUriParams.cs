/*
 * Holds an optional date range for listing localizations.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.UriParams
{
    [Serializable]
    [DataContract(Name = "localizations-get-list-uri-params", Namespace = "dialog")]
    public class LocalizationsGetListUriParams
    {
        /// <summary>
        /// Both bounds are nullable and left out of the output when null, so an open-ended range
        /// sends only one date.
        /// </summary>
        [DataMember(Name = "date-from", EmitDefaultValue = false)]
        public DateTime? DateFrom { get; set; }

        [DataMember(Name = "date-to", EmitDefaultValue = false)]
        public DateTime? DateTo { get; set; }
    }
}
