using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DeviceAPI.DataContracts.UriParams
{
    /// <summary>
    /// Payment card UriParams 
    /// </summary>
    [Serializable]
    [DataContract(Name = "payment-cards-activate-uri-params", Namespace = "device")]
    public class PaymentCardsActivateUriParams
    {
        /// <summary>
        /// Card number
        /// </summary>
        [DataMember(Name = "card-number", EmitDefaultValue = false)]
        public string CardNumber { get; set; }
    }
}
