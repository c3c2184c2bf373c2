using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.Models
{
    /// <summary>
    /// Limits
    /// </summary>
    [DataContract(Name = "limits", Namespace = "entitlements")]
    [Serializable]
    public class Limits
    {
        /// <summary>
        /// Per transaction limit
        /// </summary>
        [DataMember(Name = "per-transaction", EmitDefaultValue = false)]
        public Currency PerTransaction { get; set; }
    }
}
