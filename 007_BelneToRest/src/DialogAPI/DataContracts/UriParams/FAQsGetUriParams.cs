/*
 * Selects a single FAQ by its string id, which is left out of the output when null.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.UriParams
{
    [Serializable]
    [DataContract(Name = "f-a-qs-get-uri-params", Namespace = "dialog")]
    public class FAQsGetUriParams
    {
        [DataMember(Name = "faq-id", EmitDefaultValue = false)]
        public string FaqId { get; set; }
    }
}
