/*
 * Data contract for a card-deblockade order, the counterpart of CardBlockade with an identical
 * member list; only the contract name "card-deblockade" tells the two apart when serialized.
 */
using BelneTo.Rest.Common.Attributes;
using BelneTo.Rest.OrderAPI.DataContracts.Models;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [DataContract(Name = "card-deblockade", Namespace = "order")]
    [Serializable]
    public partial class CardDeblockade 
    {
      
      [DataMember(Name = "order-number", EmitDefaultValue = false)]
      public string OrderNumber { get; set; }
  
      [DataMember(Name = "serial-number", EmitDefaultValue = false)]
      public string SerialNumber { get; set; }
  
      [DataMember(Name = "description", EmitDefaultValue = false)]
      public string Description { get; set; }
  
      [DataMember(Name = "status", EmitDefaultValue = false)]
      public string Status { get; set; }
  
      [DataMember(Name = "customer-friendly-status", EmitDefaultValue = false)]
      public string CustomerFriendlyStatus { get; set; }
  
      /// <summary>
      /// StatusDate and CreationDate are separate nullable stamps; a null one is omitted, and this
      /// class does not require StatusDate to be later than CreationDate.
      /// </summary>
      [DataMember(Name = "status-date", EmitDefaultValue = false)]
      public DateTime? StatusDate { get; set; }
  
      [DataMember(Name = "creation-date", EmitDefaultValue = false)]
      public DateTime? CreationDate { get; set; }
  
    }
}
