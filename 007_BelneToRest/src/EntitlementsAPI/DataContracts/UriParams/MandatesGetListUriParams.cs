using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams
{
    /// <summary>
    /// UriParams - Mandates get list
    /// </summary>
    [Serializable]
    [DataContract(Name = "mandates-get-list-uri-params", Namespace = "entitlements")]
    public class MandatesGetListUriParams
    {
        /// <summary>
        /// Process only mandates equal to given set of arrangements.
        /// </summary>
        [DataMember(Name = "arrangements", EmitDefaultValue = false)]
        public List<string> Arrangements { get; set; }

        /// <summary>
        /// Process only mandates equal to given set of customers.
        /// </summary>
        [DataMember(Name = "customers", EmitDefaultValue = false)]
        public List<string> Customers { get; set; }
    }
}
