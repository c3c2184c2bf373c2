/*
 * Phone-number subtype of Address split into country code, area code, number and extension, with
 * an XmlRoot that fixes its element name and namespace for XmlSerializer.
 */
using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.PartyAPI.DataContracts.Models
{
    [DataContract(Name = "telecommunication-number", Namespace = "party")]
    [XmlRoot(ElementName = "telecommunication-number", Namespace="http://api-docs.example/docs/internal/party")]
    [Serializable]
    public partial class TelecommunicationNumber : Address
    {
    public TelecommunicationNumber()
    {
        // Kind is set only by this constructor; data-contract deserialization bypasses it and
        // takes Kind from the payload.
        this.Kind = "telecommunication-number";
    }
      [DataMember(Name = "number", EmitDefaultValue = false)]
      public string Number { get; set; }
  
      [DataMember(Name = "area-code", EmitDefaultValue = false)]
      public string AreaCode { get; set; }
  
      [DataMember(Name = "country-code", EmitDefaultValue = false)]
      public string CountryCode { get; set; }
  
      [DataMember(Name = "extension", EmitDefaultValue = false)]
      public string Extension { get; set; }
  
    }
}
