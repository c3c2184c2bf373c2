using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.UriParams
{
    /// <summary>
    /// Represents query parameters for GET operations in dialog service
    /// </summary>
    [Serializable]
    [DataContract(Name = "blink-id-query-params", Namespace = "dialog")]
    public class BlinkIDGetUriParams
    {
        /// <summary>
        /// id of image
        /// </summary>
        [DataMember(Name = "image-id")]    
        public string ImageId { get; set; }
    }
}
