using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
    /// <summary>
    /// One entry in a product's document checklist. The flags are nullable bool with
    /// EmitDefaultValue=false, so only null is omitted. An explicit false is still written, which
    /// keeps "not mandatory" distinct from "unknown".
    /// </summary>
    [DataContract(Name="document", Namespace="offer")]
    [XmlRootAttribute(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class Document
    {
        /// <summary>
        /// Gets or Sets ProductCode
        /// </summary>
        [DataMember(Name="product-code", EmitDefaultValue=false)]
        public string ProductCode { get; set; }
    
        /// <summary>
        /// Gets or Sets WorkItemPhase
        /// </summary>
        [DataMember(Name="work-item-phase", EmitDefaultValue=false)]
        public string WorkItemPhase { get; set; }
    
        /// <summary>
        /// Gets or Sets DocumentKind
        /// </summary>
        [DataMember(Name="document-kind", EmitDefaultValue=false)]
        public string DocumentKind { get; set; }
    
        /// <summary>
        /// Gets or Sets IsMandatory
        /// </summary>
        [DataMember(Name="is-mandatory", EmitDefaultValue=false)]
        public bool? IsMandatory { get; set; }
    
        /// <summary>
        /// Gets or Sets IsPrintable
        /// </summary>
        [DataMember(Name="is-printable", EmitDefaultValue=false)]
        public bool? IsPrintable { get; set; }
    
        /// <summary>
        /// Gets or Sets IsUploadable
        /// </summary>
        [DataMember(Name="is-uploadable", EmitDefaultValue=false)]
        public bool? IsUploadable { get; set; }
    
        /// <summary>
        /// Gets or Sets TemplateName
        /// </summary>
        [DataMember(Name="template-name", EmitDefaultValue=false)]
        public string TemplateName { get; set; }
    
        /// <summary>
        /// Gets or Sets TemplateUri
        /// </summary>
        [DataMember(Name="template-uri", EmitDefaultValue=false)]
        public string TemplateUri { get; set; }
    
        /// <summary>
        /// Gets or Sets AttachmentUri
        /// </summary>
        [DataMember(Name="attachment-uri", EmitDefaultValue=false)]
        public string AttachmentUri { get; set; }
    
        /// <summary>
        /// Gets or Sets AttachmentId
        /// </summary>
        [DataMember(Name="attachment-id", EmitDefaultValue=false)]
        public string AttachmentId { get; set; }
    
        /// <summary>
        /// Gets or Sets UploadStatus
        /// </summary>
        [DataMember(Name="upload-status", EmitDefaultValue=false)]
        public string UploadStatus { get; set; }
    
        /// <summary>
        /// Gets or Sets VerificationComment
        /// </summary>
        [DataMember(Name="verification-comment", EmitDefaultValue=false)]
        public string VerificationComment { get; set; }
    
        /// <summary>
        /// Gets or Sets LastUploaded
        /// </summary>
        [DataMember(Name="last-uploaded", EmitDefaultValue=false)]
        public DateTime? LastUploaded { get; set; }
    }
}
