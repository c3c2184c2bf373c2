using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.EntitlementsAPI.DataContracts.Models
{
    /// <summary>
    /// Mandate holder
    /// </summary>
    [DataContract(Name = "mandate-holder", Namespace = "entitlements")]
    [XmlRoot(Namespace = "http://bankapi.example/entitlements")]
    [Serializable]
    public class MandateHolder
    {
        /// <summary>
        /// Number that uniquely identifies within bank the customer holding the mandate.
        /// </summary>
        [DataMember(Name = "customer-number", EmitDefaultValue = false)]
        public string CustomerNumber { get; set; }

        /// <summary>
        /// Name of customer that created/edited the mandate.
        /// </summary>
        [DataMember(Name = "customer-name", EmitDefaultValue = false)]
        public string CustomerName { get; set; }

        /// <summary>
        /// False - customer is not arrangement owner, while true indicates that customer is an arrangement owner.
        /// </summary>
        [DataMember(Name = "is-owner", EmitDefaultValue = false)]
        public bool? IsOwner { get; set; }

        /// <summary>
        /// Order of the arrangement holder in signing.
        /// </summary>
        [DataMember(Name = "signature-order", EmitDefaultValue = false)]
        public int? SignatureOrder { get; set; }


        /// <summary>
        /// Limits
        /// </summary>
        [DataMember(Name = "limits", EmitDefaultValue = false)]
        public List<LimitCondition> Limits { get; set; }
    }
}
