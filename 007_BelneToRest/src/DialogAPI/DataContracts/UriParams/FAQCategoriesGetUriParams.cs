/*
 * Identifies FAQ data by an FAQ id and a category id, both strings.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.UriParams
{
    [Serializable]
    [DataContract(Name = "f-a-q-categories-get-uri-params", Namespace = "dialog")]
    public class FAQCategoriesGetUriParams
    {
        /// <summary>
        /// Either id is dropped from the serialized output when null.
        /// </summary>
        [DataMember(Name = "faq-id", EmitDefaultValue = false)]
        public string FaqId { get; set; }

        [DataMember(Name = "category-id", EmitDefaultValue = false)]
        public string CategoryId { get; set; }
    }
}
