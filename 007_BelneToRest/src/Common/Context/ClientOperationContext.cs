/*
 * Per-operation options as a data contract: a message-signing flag and an ETag string.
 */
using System.Runtime.Serialization;

namespace BelneTo.Rest.Common.Context
{
    [DataContract(Name = "client-operation-context")]
    public class ClientOperationContext
    {
        [DataMember]
        public bool ShouldSignMessage { get; set; }

        [DataMember]
        public string ETag { get; set; }
    }
}
