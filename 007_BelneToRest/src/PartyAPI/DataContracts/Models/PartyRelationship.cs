/*
 * A link from one party to another: the relationship kind, the role, and a
 * PartyRelationshipToParty summary of the target.
 */
using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.PartyAPI.DataContracts.Models
{
    [DataContract(Name = "party-relationship", Namespace = "party")]
    [Serializable]
    public partial class PartyRelationship 
    {
      [Discriminator()]
      [DataMember(Name = "kind", EmitDefaultValue = false)]
      public string Kind { get; set; }
  
      [DataMember(Name = "role", EmitDefaultValue = false)]
      public string Role { get; set; }
  
      /// <summary>
      /// ToParty holds only the number, name and kind of the target, not a full Party.
      /// </summary>
      [DataMember(Name = "to-party", EmitDefaultValue = false)]
      public PartyRelationshipToParty ToParty { get; set; }
  
    }
}
