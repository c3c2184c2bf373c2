/*
 * Postal address subtype of Address, holding street, locality, country, floor and apartment as
 * strings plus optional coordinates. XmlRoot sets the XML namespace used when XmlSerializer writes
 * it as a document root.
 */
using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.PartyAPI.DataContracts.Models
{
    [DataContract(Name = "postal-address", Namespace = "party")]
    [XmlRoot(Namespace="http://vendor.example/party")]
    [Serializable]
    public partial class PostalAddress : Address 
    {

    public PostalAddress()
    {
        // The constructor fixes Kind to postal-address for objects created with new; the
        // data-contract serializer skips constructors when reading, so a deserialized instance
        // gets Kind only from the payload.
        this.Kind = "postal-address";
    }

      [DataMember(Name = "street-code", EmitDefaultValue = false)]
      public string StreetCode { get; set; }
  
      [DataMember(Name = "street", EmitDefaultValue = false)]
      public string Street { get; set; }
  
      [DataMember(Name = "street-number", EmitDefaultValue = false)]
      public string StreetNumber { get; set; }
  
      [DataMember(Name = "postal-code", EmitDefaultValue = false)]
      public string PostalCode { get; set; }
  
      /// <summary>
      /// Code and display fields come in pairs, StreetCode with Street and LocalityCode with
      /// Locality, and each is set independently.
      /// </summary>
      [DataMember(Name = "locality-code", EmitDefaultValue = false)]
      public string LocalityCode { get; set; }
  
      [DataMember(Name = "locality", EmitDefaultValue = false)]
      public string Locality { get; set; }
  
      [DataMember(Name = "country", EmitDefaultValue = false)]
      public string Country { get; set; }
  
      [DataMember(Name = "apartment", EmitDefaultValue = false)]
      public string Apartment { get; set; }
  
      [DataMember(Name = "floor", EmitDefaultValue = false)]
      public string Floor { get; set; }
  
      [DataMember(Name = "address-code", EmitDefaultValue = false)]
      public string AddressCode { get; set; }
  
      /// <summary>
      /// Gets or Sets Coordinates
      /// </summary>
      [DataMember(Name = "coordinates", EmitDefaultValue = false)]
      public Coordinates Coordinates { get; set; }
  
    }
}
