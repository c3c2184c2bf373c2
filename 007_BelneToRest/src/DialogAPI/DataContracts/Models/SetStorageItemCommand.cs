/*
 * Request body carrying the single string value to store; a null value is left out when
 * serialized.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "set-storage-item-command", Namespace = "dialog")]
    public class SetStorageItemCommand
    {
        [DataMember(Name = "value", EmitDefaultValue = false)]
        public string Value { get; set; }
    }
}
