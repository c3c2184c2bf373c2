/*
 * Data contract describing an amendment to an arrangement: its order and arrangement numbers, the
 * customer and object owner, the product before and after, the managing unit and a validity
 * window. All members are strings or nullable dates with EmitDefaultValue = false, so unset
 * members vanish from serialized output instead of appearing empty.
 */
using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [DataContract(Name = "arrangement-amendment", Namespace = "order")]
    [Serializable]
    public partial class ArrangementAmendment 
    {
      
      [DataMember(Name = "status", EmitDefaultValue = false)]
      public string Status { get; set; }
  
      [DataMember(Name = "order-number", EmitDefaultValue = false)]
      public string OrderNumber { get; set; }
  
      [DataMember(Name = "arrangement-number", EmitDefaultValue = false)]
      public string ArrangementNumber { get; set; }
  
      [DataMember(Name = "customer-name", EmitDefaultValue = false)]
      public string CustomerName { get; set; }
  
      [DataMember(Name = "customer-number", EmitDefaultValue = false)]
      public string CustomerNumber { get; set; }
  
      [DataMember(Name = "object-owner-name", EmitDefaultValue = false)]
      public string ObjectOwnerName { get; set; }
  
      /// <summary>
      /// PreviousProductName pairs with ProductName below; the contract holds only the previous
      /// product's name, not its number.
      /// </summary>
      [DataMember(Name = "previous-product-name", EmitDefaultValue = false)]
      public string PreviousProductName { get; set; }
  
      [DataMember(Name = "product-number", EmitDefaultValue = false)]
      public string ProductNumber { get; set; }
  
      [DataMember(Name = "product-name", EmitDefaultValue = false)]
      public string ProductName { get; set; }
  
      [DataMember(Name = "managing-organization-unit-name", EmitDefaultValue = false)]
      public string ManagingOrganizationUnitName { get; set; }
  
      /// <summary>
      /// EffectiveDate and ExpirationDate are independent nullable values; this class does not
      /// check that one precedes the other, so callers must not assume an order.
      /// </summary>
      [DataMember(Name = "effective-date", EmitDefaultValue = false)]
      public DateTime? EffectiveDate { get; set; }
  
      [DataMember(Name = "expiration-date", EmitDefaultValue = false)]
      public DateTime? ExpirationDate { get; set; }
  
    }
}
