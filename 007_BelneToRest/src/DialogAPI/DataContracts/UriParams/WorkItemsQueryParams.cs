/*
 * Filters items by user id and customer number, both optional strings that are written out even
 * when null.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.UriParams
{
    [Serializable]
    [DataContract(Name = "flow-items-query-params", Namespace = "dialog")]
    public class WorkItemsQueryParams
    {
        [DataMember(Name = "user-id")]
        public string UserId { get; set; }

        [DataMember(Name = "customer-number")]
        public string CustomerNumber { get; set; }
    }
}
