/*
 * One document reference inside an attach-documents request, given by URL, id and document type.
 */
using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [DataContract(Name = "attachment", Namespace = "order")]
    [Serializable]
    public partial class Attachment 
    {
      
      /// <summary>
      /// Each of the three strings is set independently and omitted when null; this class does not
      /// require both a URL and an id.
      /// </summary>
      [DataMember(Name = "attachment-url", EmitDefaultValue = false)]
      public string AttachmentUrl { get; set; }
  
      [DataMember(Name = "attachment-id", EmitDefaultValue = false)]
      public string AttachmentId { get; set; }
  
      [DataMember(Name = "document-type", EmitDefaultValue = false)]
      public string DocumentType { get; set; }
  
    }
}
