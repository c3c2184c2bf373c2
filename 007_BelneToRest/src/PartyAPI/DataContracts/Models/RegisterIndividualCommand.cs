/*
 * Request body for registering an individual party: names and gender, contact channels,
 * identification, birth data, and three PostalAddress values for contact, legal and delivery use.
 * The PostalAddress and TelecommunicationNumber members carry the Kind their constructors set.
 * Every member has EmitDefaultValue = false, so a request built with only a few fields serializes
 * to only those fields. XmlRoot gives it the party XML namespace when XmlSerializer writes it as a
 * root.
 */
using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.PartyAPI.DataContracts.Models
{
    [DataContract(Name = "register-individual-command", Namespace = "party")]
    [XmlRoot(Namespace="http://vendor.example/party")]
    [Serializable]
    public partial class RegisterIndividualCommand 
    { 
      
      /// <summary>
      /// RegistrationProfile is a free string; this class does not restrict it to any set of
      /// values.
      /// </summary>
      [DataMember(Name = "registration-profile", EmitDefaultValue = false)]
      public string RegistrationProfile { get; set; }
      
      [DataMember(Name = "given-name", EmitDefaultValue = false)]
      public string GivenName { get; set; }
      
      [DataMember(Name = "surname", EmitDefaultValue = false)]
      public string Surname { get; set; }
      
      [DataMember(Name = "maiden-name", EmitDefaultValue = false)]
      public string MaidenName { get; set; }
      
      /// <summary>
      /// Gender, Segment and EmploymentStatus are plain strings, not enums, so unknown codes pass
      /// through serialization unchanged.
      /// </summary>
      [DataMember(Name = "gender", EmitDefaultValue = false)]
      public string Gender { get; set; }
      
      [DataMember(Name = "segment", EmitDefaultValue = false)]
      public string Segment { get; set; }
      
      /// <summary>
      /// Gets or Sets MobilePhone
      /// </summary>
      [DataMember(Name = "mobile-phone", EmitDefaultValue = false)]
      public TelecommunicationNumber MobilePhone { get; set; }
      
      /// <summary>
      /// Gets or Sets EmailAddress
      /// </summary>
      [DataMember(Name = "email-address", EmitDefaultValue = false)]
      public ElectronicAddress EmailAddress { get; set; }
      
      /// <summary>
      /// Gets or Sets ContactAddress
      /// </summary>
      [DataMember(Name = "contact-address", EmitDefaultValue = false)]
      public PostalAddress ContactAddress { get; set; }
      
      /// <summary>
      /// Gets or Sets IdNumber
      /// </summary>
      [DataMember(Name = "id-number", EmitDefaultValue = false)]
      public IdentificationNumber IdNumber { get; set; }
      
      /// <summary>
      /// Gets or Sets IdDocument
      /// </summary>
      [DataMember(Name = "id-document", EmitDefaultValue = false)]
      public IdentificationDocument IdDocument { get; set; }
      
      /// <summary>
      /// Birth place is given both as a code and as text, each optional and set independently.
      /// </summary>
      [DataMember(Name = "birth-place-code", EmitDefaultValue = false)]
      public string BirthPlaceCode { get; set; }
      
      [DataMember(Name = "birth-place", EmitDefaultValue = false)]
      public string BirthPlace { get; set; }
      
      [DataMember(Name = "birth-country", EmitDefaultValue = false)]
      public string BirthCountry { get; set; }
      
      /// <summary>
      /// CountryOfResidence uses the same data-member name as Party.CountryOfResidence.
      /// </summary>
      [DataMember(Name = "country-of-residence", EmitDefaultValue = false)]
      public string CountryOfResidence { get; set; }
      
      /// <summary>
      /// Gets or Sets LegalAddress
      /// </summary>
      [DataMember(Name = "legal-address", EmitDefaultValue = false)]
      public PostalAddress LegalAddress { get; set; }
      
      /// <summary>
      /// Gets or Sets DeliveryAddress
      /// </summary>
      [DataMember(Name = "delivery-address", EmitDefaultValue = false)]
      public PostalAddress DeliveryAddress { get; set; }
      
      [DataMember(Name = "employment-status", EmitDefaultValue = false)]
      public string EmploymentStatus { get; set; }
      
      /// <summary>
      /// PartyNumber is optional; when null it is dropped from output, so the request serializes
      /// without any party number.
      /// </summary>
      [DataMember(Name = "party-number", EmitDefaultValue = false)]
      public string PartyNumber { get; set; }
  
    }
}
