/*
 * Filter parameters for the caller's own order list: statuses and kinds, with no customer number,
 * unlike OrdersGetListUriParams.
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
    [DataContract(Name = "orders-get-my-list-uri-params", Namespace = "order")]
    [Serializable]
    public partial class OrdersGetMyListUriParams 
    {
      
      /// <summary>
      /// Either list, when null, is left out of serialized output; an empty list is still written.
      /// </summary>
      [DataMember(Name = "statuses", EmitDefaultValue = false)]
      public List<string> Statuses { get; set; }
      
      [DataMember(Name = "kinds", EmitDefaultValue = false)]
      public List<string> Kinds { get; set; }
  
    }
}
