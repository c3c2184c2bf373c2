using System.Runtime.Serialization;

namespace BelneTo.Rest.DialogAPI.DataContracts.UriParams.Segmentation
{
    /// <summary>
    /// Parametri koji se prosleđuju u URI uz zahtev.
    /// </summary>
    [DataContract(Name = "get-segment-uri-params", Namespace = "dialog")]
    public class GetSegmentForCustomerUriParams
    {
        /// <summary>
        /// Id klijenta za kog se vraća segmentacija.
        /// </summary>
        [DataMember(Name = "customer-id", EmitDefaultValue = false)]
        public string CustomerId { get; set; }

        /// <summary>
        /// Tip klijenta za kog se vraća segmentacija.
        /// </summary>
        [DataMember(Name = "customer-type", EmitDefaultValue = false)]
        public string CustomerType { get; set; }
    }
}
