/*
 * Describes one product within an offer: its code, an amount as a nullable decimal, and a term
 * given as a SimpleTimePeriod.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace BelneTo.Rest.MtsAPI.DataContracts.Models
{
        /// <summary>
        /// AmountRange is decimal?, so an absent amount stays null and is omitted rather than
        /// serialized as 0. A null TermPeriod is also left out.
        /// </summary>
        [Serializable]
        [DataContract(Name = "product", Namespace = "mts")]
        [XmlRoot(Namespace = "http://vendor.example/mts")]
        public class Product   {
            /// <summary>
            /// Gets or Sets ProductCode
            /// </summary>
            [DataMember(Name="product-code", EmitDefaultValue = false)]
            public string ProductCode { get; set; }
            /// <summary>
            /// Gets or Sets AmountRange
            /// </summary>
            [DataMember(Name="amount-range", EmitDefaultValue = false)]
            public decimal? AmountRange { get; set; }

            /// <summary>
            /// Gets or Sets TermPeriod
            /// </summary>
            [DataMember(Name="term-period", EmitDefaultValue = false)]
            public SimpleTimePeriod TermPeriod { get; set; }
        }
}
