/*
 * Represents one stored string value with its id, its creation time and an optional modification
 * time.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models.Storage
{
    [Serializable]
    [DataContract(Name = "storage-item", Namespace = "dialog")]
    public class StorageItem
    {
        [DataMember(Name = "item-id")]
        public string ItemId { get; set; }
        [DataMember(Name = "value")]
        public string Value { get; set; }
        [DataMember(Name = "date-created")]
        public DateTime DateCreated { get; set; }
        /// <summary>
        /// This is nullable, so an item that was never modified carries null, while the
        /// non-nullable DateCreated falls back to DateTime.MinValue when absent.
        /// </summary>
        [DataMember(Name = "date-modified")]
        public DateTime? DateModified { get; set; }
    }
}
