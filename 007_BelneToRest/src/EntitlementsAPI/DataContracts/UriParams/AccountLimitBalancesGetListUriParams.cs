using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.UriParams
{
    /// <summary>
    /// UriParams - Account limit balances get list
    /// </summary>
    [Serializable]
    [DataContract(Name = "account-limit-balances-get-list-uri-params", Namespace = "entitlements")]
    public class AccountLimitBalancesGetListUriParams
    {
        /// <summary>
        /// Limit balance filter - process only balances equal to given set of arrangements.
        /// </summary>
        [DataMember(Name = "arrangements", EmitDefaultValue = false)]
        public List<string> Arrangements { get; set; }

        /// <summary>
        /// Customer number of a bank customer
        /// </summary>
        [DataMember(Name = "customer-number", EmitDefaultValue = false)]
        public string CustomerNumber { get; set; }

        /// <summary>
        /// Processed Providers
        /// </summary>
        [DataMember(Name = "channels", EmitDefaultValue = false)]
        public List<string> Channels { get; set; }

        /// <summary>
        /// Processed Services
        /// </summary>
        [DataMember(Name = "services", EmitDefaultValue = false)]
        public List<string> Services { get; set; }
    }
}
