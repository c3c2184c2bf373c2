/*
 * Fetches one item by its technical name, a string that is serialized even when null.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.UriParams
{
    [Serializable]
    [DataContract(Name = "flow-item-fetch-params", Namespace = "dialog")]
    public class WorkItemFetchParams
    {
        [DataMember(Name = "technical-name")]
        public string TechnicalName { get; set; }
    }
}
