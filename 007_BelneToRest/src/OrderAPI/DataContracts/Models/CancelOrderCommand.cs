/*
 * Request body for cancelling an order, holding a reason text and a kind.
 */
using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [DataContract(Name = "cancel-order-command", Namespace = "order")]
    [Serializable]
    public partial class CancelOrderCommand 
    {
      
      [DataMember(Name = "cancelation-reason", EmitDefaultValue = false)]
      public string CancelationReason { get; set; }
  
      /// <summary>
      /// Kind is the Discriminator-marked member; it and the reason are both omitted when null.
      /// </summary>
      [Discriminator()]
      [DataMember(Name = "kind", EmitDefaultValue = false)]
      public string Kind { get; set; }
  
    }
}
