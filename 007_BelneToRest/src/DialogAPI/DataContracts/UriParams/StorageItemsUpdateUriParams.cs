/*
 * Names the storage item to update by its string id, which is left out when null.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.UriParams
{
    [Serializable]
    [DataContract(Name = "storage-items-update-uri-params", Namespace = "dialog")]
    public class StorageItemsUpdateUriParams
    {
        [DataMember(Name = "item-id", EmitDefaultValue = false)]
        public string ItemId { get; set; }
    }
}
