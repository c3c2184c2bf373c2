using BelneTo.Rest.Common.Attributes;
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.CaseAPI.DataContracts.Models
{
    /// <summary>
    /// All members are strings and are omitted when null, so an attachment may carry only a url or
    /// only an id.
    /// </summary>
    [Serializable]
    [DataContract(Name = "attachment", Namespace = "case")]
    public class Attachment
    {        
        /// <summary>
        /// Gets or sets the attachment url
        /// </summary>
        [DataMember(Name = "attachment-url", EmitDefaultValue = false)]
        public string AttachmentUrl { get; set; }
        
        /// <summary>
        /// Gets or sets the attachment id
        /// </summary>
        [DataMember(Name = "attachment-id", EmitDefaultValue = false)]
        public string AttachmentId { get; set; }
        
        /// <summary>
        /// Gets or sets the document type
        /// </summary>
        [DataMember(Name = "document-type", EmitDefaultValue = false)]
        public string DocumentType { get; set; }
    }
}
