/*
 * Response headers for organization registration; Location keeps the capitalized header name as
 * its data-member name rather than the kebab-case used by the body contracts.
 */
using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.PartyAPI.DataContracts.Models
{
    [DataContract(Name = "Organizations-Register-Headers", Namespace = "party")]
    [Serializable]
    public partial class OrganizationsRegisterHeaders 
    {
      
      [DataMember(Name = "Location", EmitDefaultValue = false)]
      public string Location { get; set; }
  
    }
}
