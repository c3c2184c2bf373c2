/*
 * Collects validation errors as a list of ValidationProblemErrorsItem entries.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
        /// <summary>
        /// A null Errors list is omitted, but an empty list is still written, so the output
        /// distinguishes no list from an empty one.
        /// </summary>
        [Serializable]
        [DataContract(Name = "validation-problem", Namespace = "offer")]
        [XmlRoot(Namespace = "http://vendor.example/offer")]
        public class ValidationProblem {
            /// <summary>
            /// Gets or Sets Errors
            /// </summary>
            [DataMember(Name="errors", EmitDefaultValue = false)]
            public List<ValidationProblemErrorsItem> Errors { get; set; }
        }
}
