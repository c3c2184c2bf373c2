/*
 * Single error under a validation problem item, pairing an error string with a message.
 */
using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.PartyAPI.DataContracts.Models
{
    [DataContract(Name = "validation-problemItem_errorsItem", Namespace = "party")]
    [Serializable]
    public partial class ValidationProblemItemErrorsItem 
    {
      
      /// <summary>
      /// Both strings are optional and omitted when null.
      /// </summary>
      [DataMember(Name = "error", EmitDefaultValue = false)]
      public string Error { get; set; }
  
      [DataMember(Name = "message", EmitDefaultValue = false)]
      public string Message { get; set; }
  
    }
}
