/*
 * Holds required documentation as a single untyped member for the offer API.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
        /// <summary>
        /// Documention is typed object, so its shape is whatever value is assigned to it. A null
        /// value is omitted when serialized.
        /// </summary>
        [Serializable]
        [DataContract(Name = "required-documentation", Namespace = "offer")]
        public class RequiredDocumentation   {
            /// <summary>
            /// Gets or Sets Documention
            /// </summary>
            [DataMember(Name="documention", EmitDefaultValue = false)]
            public object Documention { get; set; }
        }
}
