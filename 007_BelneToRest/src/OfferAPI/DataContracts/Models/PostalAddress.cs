using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
        /// <summary>
        /// Address subtype. It uses a namespace of its own for both the data contract and the XML
        /// root, which differs from the "offer" namespace used by the sibling contracts. Changing
        /// it would alter the element qualification that peers expect. Coordinates is a nested
        /// object and is left out entirely when null.
        /// </summary>
        [Serializable]
        [DataContract(Name = "postal-address", Namespace = "http://portal.example/docs/internal/offer")]
        [XmlRoot(ElementName = "postal-address", Namespace = "http://portal.example/docs/internal/offer")]
        public class PostalAddress : Address {
            /// <summary>
            /// Gets or Sets Street
            /// </summary>
            [DataMember(Name="street", EmitDefaultValue = false)]
            public string Street { get; set; }
            /// <summary>
            /// Gets or Sets StreetNumber
            /// </summary>
            [DataMember(Name="street-number", EmitDefaultValue = false)]
            public string StreetNumber { get; set; }
            /// <summary>
            /// Gets or Sets PostalCode
            /// </summary>
            [DataMember(Name="postal-code", EmitDefaultValue = false)]
            public string PostalCode { get; set; }
            /// <summary>
            /// Gets or Sets Locality
            /// </summary>
            [DataMember(Name="locality", EmitDefaultValue = false)]
            public string Locality { get; set; }
            /// <summary>
            /// Gets or Sets Country
            /// </summary>
            [DataMember(Name="country", EmitDefaultValue = false)]
            public string Country { get; set; }
            /// <summary>
            /// Gets or Sets AddressCode
            /// </summary>
            [DataMember(Name="address-code", EmitDefaultValue = false)]
            public string AddressCode { get; set; }

            /// <summary>
            /// Gets or Sets Coordinates
            /// </summary>
            [DataMember(Name="coordinates", EmitDefaultValue = false)]
            public Coordinates Coordinates { get; set; }
        }
}
