/*
 * Request body for registering an organization, the counterpart of RegisterIndividualCommand with
 * registered and commercial names, legal structure, purpose and founding date in place of personal
 * and birth data. It reuses the phone, email, identification number and three PostalAddress
 * members but has no id document and no party number. It declares no XmlRoot, so XmlSerializer
 * gives it no explicit root namespace.
 */
using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.PartyAPI.DataContracts.Models
{
    [DataContract(Name = "register-organization-command", Namespace = "party")]
    [Serializable]
    public partial class RegisterOrganizationCommand 
    { 
      
      [DataMember(Name = "registration-profile", EmitDefaultValue = false)]
      public string RegistrationProfile { get; set; }
      
      /// <summary>
      /// RegisteredName and CommercialName are separate, and either may be sent alone.
      /// </summary>
      [DataMember(Name = "registered-name", EmitDefaultValue = false)]
      public string RegisteredName { get; set; }
      
      [DataMember(Name = "commercial-name", EmitDefaultValue = false)]
      public string CommercialName { get; set; }
      
      /// <summary>
      /// LegalStructure is a plain string with no value set enforced here.
      /// </summary>
      [DataMember(Name = "legal-structure", EmitDefaultValue = false)]
      public string LegalStructure { get; set; }
      
      [DataMember(Name = "organization-purpose", EmitDefaultValue = false)]
      public string OrganizationPurpose { get; set; }
      
      /// <summary>
      /// Established is a nullable DateTime: null omits the member, while any set value, time part
      /// included, is written as is.
      /// </summary>
      [DataMember(Name = "established", EmitDefaultValue = false)]
      public DateTime? Established { get; set; }
      
      /// <summary>
      /// Gets or Sets Phone
      /// </summary>
      [DataMember(Name = "phone", EmitDefaultValue = false)]
      public TelecommunicationNumber Phone { get; set; }
      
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
      /// Gets or Sets LegalAddress
      /// </summary>
      [DataMember(Name = "legal-address", EmitDefaultValue = false)]
      public PostalAddress LegalAddress { get; set; }
      
      /// <summary>
      /// Gets or Sets DeliveryAddress
      /// </summary>
      [DataMember(Name = "delivery-address", EmitDefaultValue = false)]
      public PostalAddress DeliveryAddress { get; set; }
  
    }
}
