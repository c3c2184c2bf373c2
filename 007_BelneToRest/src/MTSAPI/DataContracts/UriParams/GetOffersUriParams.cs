/*
 * Carries the URI parameters for an offers lookup: a personal identification number, a customer
 * identifier and an offer number.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace BelneTo.Rest.MtsAPI.DataContracts.UriParams
{
        /// <summary>
        /// All three are strings that are omitted when null. Nothing here requires any of them or
        /// fixes how they combine, so a caller may set one, several or none.
        /// </summary>
        [Serializable]
        [DataContract(Name = "get-offers-uri-params", Namespace = "mts")]
        public class GetOffersUriParams   {
            /// <summary>
            /// Gets or Sets PersonalIdentificationNumber
            /// </summary>
            [DataMember(Name="personal-identification-number", EmitDefaultValue = false)]
            public string PersonalIdentificationNumber { get; set; }

            /// <summary>
            /// Gets or Sets CustomerId
            /// </summary>
            [DataMember(Name="customer-id", EmitDefaultValue = false)]
            public string CustomerId { get; set; }

            /// <summary>
            /// Gets or Sets OfferNumber
            /// </summary>
            [DataMember(Name="offer-number", EmitDefaultValue = false)]
            public string OfferNumber { get; set; }
        }
}
