/*
 * Extends PagedList with a parties list, so a serialized page carries whatever PagedList declares
 * plus a parties member.
 */
using BelneTo.Rest.Common.Attributes;
using BelneTo.Rest.Common.DataContracts;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.PartyAPI.DataContracts.Models
{
    [DataContract(Name = "paged-party-list", Namespace = "party")]
    [Serializable]
    public partial class PagedPartyList : PagedList 
    {
      
      /// <summary>
      /// Entries may be Individual or Organization instances, because Party declares both as known
      /// types for the serializers.
      /// </summary>
      [DataMember(Name = "parties", EmitDefaultValue = false)]
      public List<Party> Parties { get; set; }
  
    }
}
