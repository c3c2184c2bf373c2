/*
 * URI parameters for attaching documents, carrying only the number of the target order; a null
 * OrderNumber is dropped on serialization.
 */
using BelneTo.Rest.Common.Attributes;
using BelneTo.Rest.OrderAPI.DataContracts.Models;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.UriParams
{
    [DataContract(Name = "orders-attach-documents-uri-params", Namespace = "order")]
    [Serializable]
    public partial class OrdersAttachDocumentsUriParams 
    {
      
      [DataMember(Name = "order-number", EmitDefaultValue = false)]
      public string OrderNumber { get; set; }
  
    }
}
