/*
 * Wrapper holding CustomerRequest entries under items; a null list is left out entirely, while an
 * empty list is still written.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "customer-request-list", Namespace = "order")]
    public class CustomerRequestList
    {
        [DataMember(Name = "items", EmitDefaultValue = false)]
        public List<CustomerRequest> Items { get; set; }
    }
}
