/*
 * Selects one tip by its string id, which is left out of the output when null.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.UriParams
{
    [Serializable]
    [DataContract(Name = "tips-get-uri-params", Namespace = "dialog")]
    public class TipsGetUriParams
    {
        [DataMember(Name = "tip-id", EmitDefaultValue = false)]
        public string TipId { get; set; }
    }
}
