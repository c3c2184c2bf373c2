/*
 * Error payload in the "order" namespace describing a business-rule failure as three plain
 * strings.
 */
using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [DataContract(Name = "business-problem", Namespace = "order")]
    [Serializable]
    public partial class BusinessProblem 
    {
      
      /// <summary>
      /// Problem, Message and Details are free text here; any of them left null is dropped from the
      /// serialized error.
      /// </summary>
      [DataMember(Name = "problem", EmitDefaultValue = false)]
      public string Problem { get; set; }
  
      [DataMember(Name = "message", EmitDefaultValue = false)]
      public string Message { get; set; }
  
      [DataMember(Name = "details", EmitDefaultValue = false)]
      public string Details { get; set; }
  
    }
}
