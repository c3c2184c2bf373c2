using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.PartyAPI.DataContracts.Models
{
    [DataContract(Name = "Parties-RegisterContactPoints-Headers", Namespace = "party")]
    [Serializable]
    public partial class PartiesRegisterContactPointsHeaders 
    {
      
      /// <summary>
      /// Wire name of the response header value. With EmitDefaultValue false, a null value is
      /// dropped rather than written as null.
      /// </summary>
      [DataMember(Name = "Location", EmitDefaultValue = false)]
      public string Location { get; set; }
  
    }
}
