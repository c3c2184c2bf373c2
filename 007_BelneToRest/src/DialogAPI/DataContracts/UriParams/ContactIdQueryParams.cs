/*
 * Carries a single integer contact id; an unset id is 0, which is still serialized.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.UriParams
{
    [Serializable]
    [DataContract(Name = "contact-query-params", Namespace = "dialog")]
    public class ContactIdQueryParams
    {
        [DataMember(Name = "contact-id")]
        public Int32 ContactId { get; set; }
    }
}
