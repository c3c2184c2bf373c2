using System;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Schema;
using Newtonsoft.Json.Converters;
using System.Xml.Serialization;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
    /// <summary>
    /// Attachement link and type of document.
    /// </summary>
    [DataContract(Name = "attachment", Namespace="offer")]
    [XmlRoot(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class Attachment  
    {
        /// <summary>
        /// Universal Resource Locator, internet address where attachment is stored on the Document Capture service.
        /// </summary>
        [DataMember(Name="attachment-url", EmitDefaultValue=false)]
        public string AttachmentUrl { get; set; }
    
        /// <summary>
        /// Identifier of the stored document, which complements AttachmentUrl. Both are strings,
        /// and either may be omitted when null.
        /// </summary>
        [DataMember(Name="attachment-id", EmitDefaultValue=false)]
        public string AttachmentId { get; set; }
    
        /// <summary>
        /// Type of document.
        /// </summary>
        [DataMember(Name="document-type", EmitDefaultValue=false)]
        public string DocumentType { get; set; }
    }
}
