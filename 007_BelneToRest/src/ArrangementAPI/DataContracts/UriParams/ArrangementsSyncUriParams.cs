/*
 * Holds a sync timestamp as a string, matching the string SyncTimestamp on the arrangement
 * contract.
 */
using System.Runtime.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.UriParams
{
    [DataContract(Name = "arrangements-sync-uri-params", Namespace = "arrangement")]
    public class ArrangementsSyncUriParams
    {
        [DataMember(Name = "sync-timestamp", EmitDefaultValue = false)]
        public string SyncTimestamp { get; set; }
    }
}
