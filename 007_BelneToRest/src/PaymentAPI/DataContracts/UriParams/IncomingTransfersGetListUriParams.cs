using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.PaymentAPI.DataContracts.UriParams
{
    /// <summary>
    /// Service operation URI parameters that is agned for searching an incoming transfers filtered by mentioned parameters.
    /// </summary>
    [Serializable]
    [DataContract(Name = "incoming-transfers-get-list-uri-params", Namespace = "payment")]
    public class IncomingTransfersGetListUriParams
    {
        /// <summary>
        /// Transfer status used as a filter. Every member of this class is nullable and, with
        /// EmitDefaultValue = false, is left out of the serialized parameters when not set.
        /// </summary>
        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }

        /// <summary>
        /// Date in which payee expects the transfer to arrive.
        /// </summary>
        [DataMember(Name = "value-date-from", EmitDefaultValue = false)]
        public DateTime? ValueDateFrom { get; set; }

        /// <summary>
        /// Date in which payee expects the transfer to arrive.
        /// </summary>
        [DataMember(Name = "value-date-to", EmitDefaultValue = false)]
        public DateTime? ValueDateTo { get; set; }

        /// <summary>
        /// Account currency.
        /// </summary>
        [DataMember(Name = "currency-code", EmitDefaultValue = false)]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Transfer sender name that is used as filter.
        /// </summary>
        [DataMember(Name = "sender", EmitDefaultValue = false)]
        public string Sender { get; set; }
    }
}
