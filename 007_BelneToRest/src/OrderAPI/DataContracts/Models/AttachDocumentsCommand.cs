/*
 * Request body for attaching documents to an order; its single member carries the list of
 * Attachment entries.
 */
using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [DataContract(Name = "attach-documents-command", Namespace = "order")]
    [Serializable]
    public partial class AttachDocumentsCommand 
    { 
      
      /// <summary>
      /// A null list is omitted entirely, while an empty list is still serialized.
      /// </summary>
      [DataMember(Name = "documents", EmitDefaultValue = false)]
      public List<Attachment> Documents { get; set; }
  
    }
}
