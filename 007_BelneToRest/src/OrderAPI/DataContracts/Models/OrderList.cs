/*
 * Wrapper holding a list of Order items; null omits the list, while an empty list is still
 * written.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "order-list", Namespace = "order")]
    public class OrderList
    {
        [DataMember(Name = "items", EmitDefaultValue = false)]
        public List<Order> Items { get; set; }
    }
}
