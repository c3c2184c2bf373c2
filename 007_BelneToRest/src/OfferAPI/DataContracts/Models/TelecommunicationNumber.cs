using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
        /// <summary>
        /// Phone number modeled as an Address subtype. The data contract namespace is "offer", but
        /// the XML root uses a different namespace, so the JSON and XML forms are qualified
        /// differently.
        /// </summary>
        [Serializable]
        [DataContract(Name = "telecommunication-number", Namespace = "offer")]
        [XmlRoot(ElementName = "telecommunication-number", Namespace = "http://portal.example/docs/internal/offer")]
        public class TelecommunicationNumber : Address {
            /// <summary>
            /// Gets or Sets Number
            /// </summary>
            [DataMember(Name="number", EmitDefaultValue = false)]
            public string Number { get; set; }
            /// <summary>
            /// Gets or Sets AreaCode
            /// </summary>
            [DataMember(Name="area-code", EmitDefaultValue = false)]
            public string AreaCode { get; set; }
            /// <summary>
            /// Gets or Sets CountryCode
            /// </summary>
            [DataMember(Name="country-code", EmitDefaultValue = false)]
            public string CountryCode { get; set; }
            /// <summary>
            /// Gets or Sets Extension
            /// </summary>
            [DataMember(Name="extension", EmitDefaultValue = false)]
            public string Extension { get; set; }
        }
}
