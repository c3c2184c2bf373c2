/*
 * Describes one validation error with a tag, an error value and a message, all of them strings.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
        /// <summary>
        /// Each member is omitted when null, so an item can carry a message without a tag. Nothing
        /// here ties Tag to a particular field or limits Error to a set of codes.
        /// </summary>
        [Serializable]
        [DataContract(Name = "validation-problem_errorsItem", Namespace = "offer")]
        [XmlRoot(Namespace = "http://vendor.example/offer")]
        public class ValidationProblemErrorsItem   {
            /// <summary>
            /// Gets or Sets Tag
            /// </summary>
            [DataMember(Name="tag", EmitDefaultValue = false)]
            public string Tag { get; set; }
            /// <summary>
            /// Gets or Sets Error
            /// </summary>
            [DataMember(Name="error", EmitDefaultValue = false)]
            public string Error { get; set; }
            /// <summary>
            /// Gets or Sets Message
            /// </summary>
            [DataMember(Name="message", EmitDefaultValue = false)]
            public string Message { get; set; }
        }
}
