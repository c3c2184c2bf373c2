/*
 * Filter parameters for listing orders by status, kind and customer number.
 */
using BelneTo.Rest.Common.Attributes;
using BelneTo.Rest.OrderAPI.DataContracts.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.UriParams
{
    [DataContract(Name = "orders-get-list-uri-params", Namespace = "order")]
    [Serializable]
    public partial class OrdersGetListUriParams 
    {
      
      /// <summary>
      /// Statuses and Kinds are lists so several values can be passed; a null list is omitted,
      /// whereas an empty list is still written as an empty element.
      /// </summary>
      [DataMember(Name = "statuses", EmitDefaultValue = false)]
      public List<string> Statuses { get; set; }
      
      [DataMember(Name = "kinds", EmitDefaultValue = false)]
      public List<string> Kinds { get; set; }
      
      [DataMember(Name = "customer-number", EmitDefaultValue = false)]
      public string CustomerNumber { get; set; }
  
    }
}
