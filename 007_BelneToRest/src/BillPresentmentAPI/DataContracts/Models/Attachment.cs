namespace BelneTo.Rest.BillPresentmentAPI.DataContracts.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Attachment to bill-presentment contract.
    /// </summary>
    [DataContract(Name = "attachment", Namespace = "bill-presentment")]
    [XmlRoot(Namespace = "http://billing-vendor.example/bill-presentment")]
    public class Attachment 
    { 
        /// <summary>
        /// System unique attachment id.
        /// </summary>
        [DataMember(Name="attachment-id", EmitDefaultValue=false)]

        public string AttachmentId { get; set; }

        /// <summary>
        /// Attachment name
        /// </summary>
        [DataMember(Name="name", EmitDefaultValue=false)]

        public string Name { get; set; }

        /// <summary>
        /// Url for downloading attachment content
        /// </summary>
        [DataMember(Name="content-url", EmitDefaultValue=false)]

        public string ContentUrl { get; set; }
    }
}
