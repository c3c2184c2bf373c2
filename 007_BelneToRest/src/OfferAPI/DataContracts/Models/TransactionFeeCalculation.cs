/*
 * Returns a fee amount as a Currency, together with how many fee waivers remain.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
        /// <summary>
        /// RemainingFeeWaivers is int?, so an unknown count stays null and is omitted. A count of 0
        /// is still written, because 0 is not the nullable default.
        /// </summary>
        [Serializable]
        [DataContract(Name = "transaction-fee-calculation", Namespace = "offer")]
        [XmlRoot(Namespace = "http://vendor.example/offer")]
        public class TransactionFeeCalculation   {
            /// <summary>
            /// Gets or Sets FeeAmount
            /// </summary>
            [DataMember(Name="fee-amount", EmitDefaultValue = false)]
            public Currency FeeAmount { get; set; }

            /// <summary>
            /// Gets or Sets RemainingFeeWaivers
            /// </summary>
            [DataMember(Name="remaining-fee-waivers", EmitDefaultValue = false)]
            public int? RemainingFeeWaivers { get; set; }
        }
}
