/*
 * Data contract in the "payment" namespace that carries the filters for listing purpose codes. The
 * string and PurposeCode members are left out of serialized output when null, while the two bool
 * flags are always written.
 */
using System;
using System.Runtime.Serialization;
using BelneTo.Rest.PaymentAPI.DataContracts.Models;

namespace BelneTo.Rest.PaymentAPI.DataContracts.UriParams
{
    /// <summary>
    /// Operation URI parameters for getting list of purpose codes.
    /// </summary>
    [Serializable]
    [DataContract(Name = "purpose-codes-get-list-uri-params", Namespace = "payment")]
    public class PurposeCodesGetListUriParams
    {
        [DataMember(Name = "purpose-code", EmitDefaultValue = false)]
        public PurposeCode PurposeCode { get; set; }

        [DataMember(Name = "direction", EmitDefaultValue = false)]
        public string Direction { get; set; }

        [DataMember(Name = "residency", EmitDefaultValue = false)]
        public string Residency { get; set; }

        [DataMember(Name = "payout-currency", EmitDefaultValue = false)]
        public string PayoutCurrency { get; set; }

        [DataMember(Name = "payout-method", EmitDefaultValue = false)]
        public string PayoutMethod { get; set; }

        /// <summary>
        /// Because this is a non-nullable bool written even when false, an unset flag and an
        /// explicit false serialize the same way.
        /// </summary>
        [DataMember(Name = "clearing", EmitDefaultValue = true)]
        public bool Clearing { get; set; }

        /// <summary>
        /// Same rule as Clearing: false is always emitted.
        /// </summary>
        [DataMember(Name = "cross-border", EmitDefaultValue = true)]
        public bool CrossBorder { get; set; }
    }
}
