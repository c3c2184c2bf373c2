/*
 * Carries one string id for a UI flow lookup; a null id is still serialized.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.UriParams
{
    [Serializable]
    [DataContract(Name = "uiflow-query-params", Namespace = "dialog")]
    public class UiflowIdQueryParams
    {
        [DataMember(Name = "id")]
        public string Id { get; set; }
    }
}
