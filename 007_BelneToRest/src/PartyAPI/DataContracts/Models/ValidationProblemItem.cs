/*
 * One field-level validation failure: the field name and the list of errors reported for it.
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
    [DataContract(Name = "validation-problemItem", Namespace = "party")]
    [Serializable]
    public partial class ValidationProblemItem 
    {
      
      [DataMember(Name = "field", EmitDefaultValue = false)]
      public string Field { get; set; }
  
      /// <summary>
      /// Errors may hold several entries for one field; a null list is omitted.
      /// </summary>
      [DataMember(Name = "errors", EmitDefaultValue = false)]
      public List<ValidationProblemItemErrorsItem> Errors { get; set; }
  
    }
}
