/*
 * Carries the chosen signing option and the identifier of a delivery address as an offer command.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
        /// <summary>
        /// Both are plain strings, and no allowed values are checked here. Either one is omitted
        /// from output when null, so a command may carry only one of them.
        /// </summary>
        [Serializable]
        [DataContract(Name = "set-signing-option-command", Namespace = "offer")]
        [XmlRoot(Namespace = "http://vendor.example/offer")]
        public class SetSigningOptionCommand   {
            /// <summary>
            /// Gets or Sets SigningOption
            /// </summary>
            [DataMember(Name="signing-option", EmitDefaultValue = false)]
            public string SigningOption { get; set; }
            /// <summary>
            /// Gets or Sets DeliveryAddressId
            /// </summary>
            [DataMember(Name="delivery-address-id", EmitDefaultValue = false)]
            public string DeliveryAddressId { get; set; }
        }
}
