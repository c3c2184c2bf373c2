/*
 * Holds an optional date range for listing storage items; each nullable bound is left out when
 * null, so either end may stay open.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.UriParams
{
    [Serializable]
    [DataContract(Name = "storage-items-get-list-uri-params", Namespace = "dialog")]
    public class StorageItemsGetListUriParams
    {
        [DataMember(Name = "date-from", EmitDefaultValue = false)]
        public DateTime? DateFrom { get; set; }

        [DataMember(Name = "date-to", EmitDefaultValue = false)]
        public DateTime? DateTo { get; set; }
    }
}
