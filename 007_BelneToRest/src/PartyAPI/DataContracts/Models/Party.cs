/*
 * Base data contract for a party in the "party" namespace, shared by Individual and Organization.
 * The KnownType and XmlInclude pairs let the data-contract serializer and XmlSerializer write and
 * read those subclasses wherever a Party is declared, as in PagedPartyList.Parties, and Kind is
 * the Discriminator-marked member that names which one an entry is.
 */
using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.PartyAPI.DataContracts.Models
{
    [DataContract(Name = "party", Namespace = "party")]
    [Serializable]
    [KnownType(typeof(Individual))]
    [XmlInclude(typeof(Individual))]
    [KnownType(typeof(Organization))]
    [XmlInclude(typeof(Organization))]
    [XmlInclude(typeof(Party))]
    [KnownType(typeof(Party))]
    public partial class Party 
    {
      /// <summary>
      /// Unlike every other member of Party, Kind has no EmitDefaultValue = false, so it is always
      /// serialized, as a nil element when null, and a reader can count on finding it.
      /// </summary>
      [Discriminator()]
      [DataMember(Name = "kind")]
      public string Kind { get; set; }
  
      [DataMember(Name = "party-number", EmitDefaultValue = false)]
      public string PartyNumber { get; set; }
  
      [DataMember(Name = "contact-name", EmitDefaultValue = false)]
      public string ContactName { get; set; }
  
      [DataMember(Name = "contact-preference", EmitDefaultValue = false)]
      public ContactPreference ContactPreference { get; set; }
  
      [DataMember(Name = "primary-id", EmitDefaultValue = false)]
      public IdentificationNumber PrimaryId { get; set; }
  
      [DataMember(Name = "country-of-residence", EmitDefaultValue = false)]
      public string CountryOfResidence { get; set; }
  
      [DataMember(Name = "profile-image-url", EmitDefaultValue = false)]
      public string ProfileImageUrl { get; set; }
  
      [DataMember(Name = "customer", EmitDefaultValue = false)]
      public Customer Customer { get; set; }
  
      [DataMember(Name = "contact-points", EmitDefaultValue = false)]
      public List<ContactPoint> ContactPoints { get; set; }
  
      [DataMember(Name = "relationships", EmitDefaultValue = false)]
      public List<PartyRelationship> Relationships { get; set; }
  
      /// <summary>
      /// GuaranteeDeposit is bool?: null is omitted, while false is still written.
      /// </summary>
      [DataMember(Name = "guarantee-deposit", EmitDefaultValue = false)]
      public bool? GuaranteeDeposit { get; set; }
  
    }
}
