/*
 * Data contract for one account-termination order in the "order" namespace, exchanged as a flat
 * record of strings, nullable dates and nullable flags. Every member uses EmitDefaultValue =
 * false, so any member left null is dropped from serialized output rather than written as an empty
 * element, and a reader must treat an absent member as null.
 */
using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [DataContract(Name = "account-termination", Namespace = "order")]
    [Serializable]
    public partial class AccountTermination 
    {
      
      [DataMember(Name = "order-number", EmitDefaultValue = false)]
      public string OrderNumber { get; set; }
  
      /// <summary>
      /// Kind carries the Discriminator marker as well as its data-member name; like the other
      /// members it is omitted when null.
      /// </summary>
      [Discriminator()]
      [DataMember(Name = "kind", EmitDefaultValue = false)]
      public string Kind { get; set; }
  
      [DataMember(Name = "status", EmitDefaultValue = false)]
      public string Status { get; set; }
  
      [DataMember(Name = "product-number", EmitDefaultValue = false)]
      public string ProductNumber { get; set; }
  
      [DataMember(Name = "product-name", EmitDefaultValue = false)]
      public string ProductName { get; set; }
  
      /// <summary>
      /// The three dates are nullable so that an unknown date serializes as nothing; a non-null
      /// value, even DateTime.MinValue, is still written because only null is the default of
      /// DateTime?.
      /// </summary>
      [DataMember(Name = "creation-date", EmitDefaultValue = false)]
      public DateTime? CreationDate { get; set; }
  
      [DataMember(Name = "expiration-date", EmitDefaultValue = false)]
      public DateTime? ExpirationDate { get; set; }
  
      [DataMember(Name = "last-modification-date", EmitDefaultValue = false)]
      public DateTime? LastModificationDate { get; set; }
  
      [DataMember(Name = "customer-name", EmitDefaultValue = false)]
      public string CustomerName { get; set; }
  
      [DataMember(Name = "customer-number", EmitDefaultValue = false)]
      public string CustomerNumber { get; set; }
  
      [DataMember(Name = "account-number", EmitDefaultValue = false)]
      public string AccountNumber { get; set; }
      
      [DataMember(Name = "domestic-currency-settlement-account-number", EmitDefaultValue = false)]
      public string DomesticCurrencySettlementAccountNumber { get; set; }
      
      [DataMember(Name = "foreign-currency-settlement-account-number", EmitDefaultValue = false)]
      public string ForeignCurrencySettlementAccountNumber { get; set; }
      
      /// <summary>
      /// Both flags are bool? so three states survive a round trip: null is omitted, while false is
      /// still written because false is not the default of a nullable bool, so CashPayout = false
      /// appears in output as cash-payout false.
      /// </summary>
      [DataMember(Name = "convert-to-domestic-currency", EmitDefaultValue = false)]
      public bool? ConvertToDomesticCurrency { get; set; }
      
      [DataMember(Name = "cash-payout", EmitDefaultValue = false)]
      public bool? CashPayout { get; set; }
  
    }
}
