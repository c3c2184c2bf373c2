/*
 * Lists FAQs for an application, optionally narrowed to one category.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.UriParams
{
    [Serializable]
    [DataContract(Name = "f-a-qs-get-list-uri-params", Namespace = "dialog")]
    public class FAQsGetListUriParams
    {
        /// <summary>
        /// A null category id is left out; the int application id is always written.
        /// </summary>
        [DataMember(Name = "category-id", EmitDefaultValue = false)]
        public string CategoryId { get; set; }

        [DataMember(Name = "application-id", EmitDefaultValue = true)]
        public Int32 ApplicationId { get; set; }
    }
}
