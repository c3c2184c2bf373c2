using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.PartyAPI.DataContracts.Models
{
    [DataContract(Name = "register-contact-point-command", Namespace = "party")]
    [Serializable]
    public partial class RegisterContactPointCommand 
    {
      /// <summary>
      /// Gets or Sets ContactPoint
      /// </summary>
      [DataMember(Name = "contact-point", EmitDefaultValue = false)]
      public ContactPoint ContactPoint { get; set; }
  
    }
}
