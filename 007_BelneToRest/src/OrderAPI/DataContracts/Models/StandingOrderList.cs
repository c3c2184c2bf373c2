using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    /// <summary>
    /// List of standing orders.
    /// </summary>
    [DataContract(Name = "standing-order-list", Namespace="order")]
    [Serializable]
    public class StandingOrderList  
    {
        /// <summary>
        /// Total number of all items.
        /// </summary>
        [DataMember(Name="total-count", EmitDefaultValue=false)]
        public int? TotalCount { get; set; }
    
        /// <summary>
        /// Size of each page.
        /// </summary>
        [DataMember(Name="page-size", EmitDefaultValue=false)]
        public int? PageSize { get; set; }
    
        /// <summary>
        /// Number of the current page.
        /// </summary>
        [DataMember(Name="page-number", EmitDefaultValue=false)]
        public int? PageNumber { get; set; }
    
        /// <summary>
        /// Total number of pages.
        /// </summary>
        [DataMember(Name="total-pages", EmitDefaultValue=false)]
        public int? TotalPages { get; set; }
    
        /// <summary>
        /// List of standing orders.
        /// </summary>
        [DataMember(Name="items", EmitDefaultValue=false)]
        public List<StandingOrder> Items { get; set; }
    
    }
}
