/*
 * Carries a customer's response to an offer, identified by personal identification number and
 * product code, with the offer status as a string.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace BelneTo.Rest.MtsAPI.DataContracts.Models
{
        /// <summary>
        /// All three members are strings and none is checked here. Any member that is null is
        /// omitted when serialized, so each one may be missing from the payload.
        /// </summary>
        [Serializable]
        [DataContract(Name = "customer-response-command", Namespace = "mts")]
        [XmlRoot(Namespace = "http://vendor.example/mts")]
        public class CustomerResponseCommand   {
            /// <summary>
            /// Gets or Sets PersonalIdentificationNumber
            /// </summary>
            [DataMember(Name="personal-identification-number", EmitDefaultValue = false)]
            public string PersonalIdentificationNumber { get; set; }
            /// <summary>
            /// Gets or Sets ProductCode
            /// </summary>
            [DataMember(Name="product-code", EmitDefaultValue = false)]
            public string ProductCode { get; set; }
            /// <summary>
            /// Gets or Sets OfferStatus
            /// </summary>
            [DataMember(Name="offer-status", EmitDefaultValue = false)]
            public string OfferStatus { get; set; }
        }
}
