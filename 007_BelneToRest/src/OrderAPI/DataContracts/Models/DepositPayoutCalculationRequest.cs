/*
 * Input for a deposit payout calculation: the account, a Currency object sent under currency-id,
 * and an optional number of certificates.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "deposit-payout-calculation-request", Namespace = "order")]
    public class DepositPayoutCalculationRequest
    {
        [DataMember(Name = "account", EmitDefaultValue = false)]
        public string Account { get; set; }

        [DataMember(Name = "currency-id", EmitDefaultValue = false)]
        public Currency CurrencyId { get; set; }

        /// <summary>
        /// Nullable, so a request without a count omits the member, while an explicit 0 is still
        /// sent.
        /// </summary>
        [DataMember(Name = "number-of-certificates", EmitDefaultValue = false)]
        public int? NumberOfCertificates { get; set; }
    }
}
