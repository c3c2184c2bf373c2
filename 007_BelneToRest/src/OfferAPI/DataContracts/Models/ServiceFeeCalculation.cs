using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
        /// <summary>
        /// Result of a service fee calculation. Rate is nullable, so a missing rate is told apart
        /// from a rate of zero. RemainingFeeWaivers is an int?, so a value of 0 is still written,
        /// because only null is the default.
        /// </summary>
        [Serializable]
        [DataContract(Name = "service-fee-calculation", Namespace = "offer")]
        [XmlRoot(Namespace = "http://vendor.example/offer")]
        public class ServiceFeeCalculation   {
            /// <summary>
            /// Gets or Sets FeeAmount
            /// </summary>
            [DataMember(Name="fee-amount", EmitDefaultValue = false)]
            public Currency FeeAmount { get; set; }

            /// <summary>
            /// Gets or Sets MinAmount
            /// </summary>
            [DataMember(Name="min-amount", EmitDefaultValue = false)]
            public Currency MinAmount { get; set; }

            /// <summary>
            /// Gets or Sets MaxAmount
            /// </summary>
            [DataMember(Name="max-amount", EmitDefaultValue = false)]
            public Currency MaxAmount { get; set; }

            /// <summary>
            /// Gets or Sets Rate
            /// </summary>
            [DataMember(Name="rate", EmitDefaultValue = false)]
            public decimal? Rate { get; set; }

            /// <summary>
            /// Gets or Sets RemainingFeeWaivers
            /// </summary>
            [DataMember(Name="remaining-fee-waivers", EmitDefaultValue = false)]
            public int? RemainingFeeWaivers { get; set; }
        }
}
