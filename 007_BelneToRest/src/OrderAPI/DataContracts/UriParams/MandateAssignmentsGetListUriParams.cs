/*
 * Holds the URI parameter that filters the mandate-assignment list by customer number; when
 * CustomerNumber is null the member is omitted on serialization.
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
    [DataContract(Name = "mandate-assignments-get-list-uri-params", Namespace = "order")]
    [Serializable]
    public partial class MandateAssignmentsGetListUriParams 
    {
      
      [DataMember(Name = "customer-number", EmitDefaultValue = false)]
      public string CustomerNumber { get; set; }
  
    }
}
