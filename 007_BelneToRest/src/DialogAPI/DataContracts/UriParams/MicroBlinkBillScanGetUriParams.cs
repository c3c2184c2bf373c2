/*
 * Parameters for a bill scan request: an image id, an image kind and an order kind, all strings
 * that are serialized even when null.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.UriParams
{
    [Serializable]
    [DataContract(Name = "micro-blink-bill-query-params", Namespace = "dialog")]
    public class MicroBlinkBillScanGetUriParams
    {
        [DataMember(Name = "image-id")]
        public String ImageId { get; set; }

        [DataMember(Name = "image-kind")]
        public String ImageKind { get; set; }

        [DataMember(Name = "order-kind")]
        public String OrderKind { get; set; }
    }
}
