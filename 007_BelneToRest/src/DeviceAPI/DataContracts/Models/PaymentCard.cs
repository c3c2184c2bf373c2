using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System;

namespace BelneTo.Rest.DeviceAPI.DataContracts.Models
{
    /// <summary>
    /// Payment card data contract 
    /// </summary>
    [Serializable]
    [DataContract(Name = "payment-card", Namespace = "device")]
    [XmlRoot(Namespace = "http://belneto.rs/device")]
    public class PaymentCard : IssuedDevice
    {
        /// <summary>
        /// Masked card number
        /// </summary>
        [DataMember(Name = "masked-card-number", EmitDefaultValue = false)]
        public string MaskedCardNumber { get; set; }

        /// <summary>
        /// Card number
        /// </summary>
        [DataMember(Name = "card-number", EmitDefaultValue = false)]
        public string CardNumber { get; set; }

        /// <summary>
        /// Flag indicating whether card is primary
        /// </summary>
        [DataMember(Name = "is-primary", EmitDefaultValue = false)]
        public bool? IsPrimary { get; set; }

        /// <summary>
        /// Card status
        /// </summary>
        [DataMember(Name = "card-status", EmitDefaultValue = false)]
        public string CardStatus { get; set; }

        /// <summary>
        /// Cardholder name
        /// </summary>
        [DataMember(Name = "cardholder-name", EmitDefaultValue = false)]
        public string CardholderName { get; set; }

        /// <summary>
        /// Delivery date
        /// </summary>
        [DataMember(Name = "delivery-date", EmitDefaultValue = false)]
        public DateTime? DeliveryDate { get; set; }

        /// <summary>
        /// Activation date
        /// </summary>
        [DataMember(Name = "activation-date", EmitDefaultValue = false)]
        public DateTime? ActivationDate { get; set; }

        /// <summary>
        /// Expiration date
        /// </summary>
        [DataMember(Name = "expiration-date", EmitDefaultValue = false)]
        public DateTime? ExpirationDate { get; set; }

        /// <summary>
        /// Card kind
        /// </summary>
        [DataMember(Name = "card-kind", EmitDefaultValue = false)]
        public string CardKind { get; set; }

        /// <summary>
        /// Card brand
        /// </summary>
        [DataMember(Name = "card-brand", EmitDefaultValue = false)]
        public string CardBrand { get; set; }

        /// <summary>
        /// Card image url
        /// </summary>
        [DataMember(Name = "card-image-url", EmitDefaultValue = false)]
        public string CardImageUrl { get; set; }
    }
}
