/*
 * Lists FAQ categories for one application, given by an integer id that is written even when 0.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.UriParams
{
    [Serializable]
    [DataContract(Name = "f-a-q-categories-get-list-uri-params", Namespace = "dialog")]
    public class FAQCategoriesGetListUriParams
    {
        [DataMember(Name = "application-id", EmitDefaultValue = true)]
        public Int32 ApplicationId { get; set; }
    }
}
