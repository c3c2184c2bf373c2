/*
 * One page of account terminations with its paging counters, in the "order" data-contract
 * namespace.
 */
using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [DataContract(Name = "account-termination-list", Namespace = "order")]
    [Serializable]
    public partial class AccountTerminationList 
    {
      
      /// <summary>
      /// The counters are int?, so null is omitted but zero is kept: a page with TotalCount = 0 and
      /// Items = null serializes total-count as 0 and has no items member at all, while an empty
      /// list, unlike null, is still written.
      /// </summary>
      [DataMember(Name = "total-count", EmitDefaultValue = false)]
      public int? TotalCount { get; set; }
      
      [DataMember(Name = "page-size", EmitDefaultValue = false)]
      public int? PageSize { get; set; }
      
      [DataMember(Name = "page-number", EmitDefaultValue = false)]
      public int? PageNumber { get; set; }
      
      [DataMember(Name = "total-pages", EmitDefaultValue = false)]
      public int? TotalPages { get; set; }
      
      [DataMember(Name = "items", EmitDefaultValue = false)]
      public List<AccountTermination> Items { get; set; }
  
    }
}
