/*
 * Minimal reference to the other side of a party relationship, serialized under the contract name
 * party-relationship_to-party.
 */
using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.PartyAPI.DataContracts.Models
{
    [DataContract(Name = "party-relationship_to-party", Namespace = "party")]
    [Serializable]
    public partial class PartyRelationshipToParty 
    {
      
      [DataMember(Name = "number", EmitDefaultValue = false)]
      public string Number { get; set; }
  
      [DataMember(Name = "name", EmitDefaultValue = false)]
      public string Name { get; set; }
  
      /// <summary>
      /// Kind is Discriminator-marked and, unlike Party.Kind, is omitted when null.
      /// </summary>
      [Discriminator()]
      [DataMember(Name = "kind", EmitDefaultValue = false)]
      public string Kind { get; set; }
  
    }
}
