using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
        /// <summary>
        /// One purpose of a loan, with its amount and target account. Every field is optional on
        /// the wire, and nothing here checks that the purpose amounts add up to the requested
        /// amount. CheckDigitModel is carried as an opaque string.
        /// </summary>
        [Serializable]
        [DataContract(Name = "loan-purpose", Namespace = "offer")]
        [XmlRoot(Namespace = "http://vendor.example/offer")]
        public class LoanPurpose   {
            /// <summary>
            /// Gets or Sets Amount
            /// </summary>
            [DataMember(Name="amount", EmitDefaultValue = false)]
            public Currency Amount { get; set; }
            /// <summary>
            /// Gets or Sets AccountNumber
            /// </summary>
            [DataMember(Name="account-number", EmitDefaultValue = false)]
            public string AccountNumber { get; set; }
            /// <summary>
            /// Gets or Sets ReferenceNumber
            /// </summary>
            [DataMember(Name="reference-number", EmitDefaultValue = false)]
            public string ReferenceNumber { get; set; }
            /// <summary>
            /// Gets or Sets LoanType
            /// </summary>
            [DataMember(Name="loan-type", EmitDefaultValue = false)]
            public string LoanType { get; set; }
            /// <summary>
            /// Gets or Sets CheckDigitModel
            /// </summary>
            [DataMember(Name="check-digit-model", EmitDefaultValue = false)]
            public string CheckDigitModel { get; set; }
        }
}
