using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.Models
{
    /// <summary>
    /// Currency
    /// </summary>
    [DataContract(Name = "currency", Namespace = "entitlements")]
    [Serializable]
    public class Currency
    {
        /// <summary>
        /// Amount
        /// </summary>
        [DataMember(Name = "amount", EmitDefaultValue = true)]
        public decimal Amount { get; set; }

        /// <summary>
        /// Currency code
        /// </summary>
        [DataMember(Name = "code", EmitDefaultValue = false)]
        public string Code { get; set; }
    }
}
