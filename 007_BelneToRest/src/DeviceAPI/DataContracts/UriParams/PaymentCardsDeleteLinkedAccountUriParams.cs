using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DeviceAPI.DataContracts.UriParams
{
    /// <summary>
    /// Payment card UriParams 
    /// </summary>
    [Serializable]
    [DataContract(Name = "payment-cards-delete-linked-account-uri-params", Namespace = "device")]
    public class PaymentCardsDeleteLinkedAccountUriParams
    {
        /// <summary>
        /// Card number
        /// </summary>
        [DataMember(Name = "card-number", EmitDefaultValue = false)]
        public string CardNumber { get; set; }

        /// <summary>
        /// Account number
        /// </summary>
        [DataMember(Name = "account-number", EmitDefaultValue = false)]
        public string AccountNumber { get; set; }
    }
}
