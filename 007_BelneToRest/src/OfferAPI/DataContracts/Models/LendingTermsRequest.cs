using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
        /// <summary>
        /// Request for lending terms. All four fields are optional on the wire: a null value is not
        /// emitted, so the receiving service decides which ones it requires. Term is sent as a
        /// string, exactly as in LendingTerms.
        /// </summary>
        [Serializable]
        [DataContract(Name = "lending-terms-request", Namespace = "offer")]
        [XmlRoot(Namespace = "http://vendor.example/offer")]
        public class LendingTermsRequest   {
            /// <summary>
            /// Gets or Sets BorrowedAmount
            /// </summary>
            [DataMember(Name="borrowed-amount", EmitDefaultValue = false)]
            public Currency BorrowedAmount { get; set; }

            /// <summary>
            /// Gets or Sets ProductCode
            /// </summary>
            [DataMember(Name="product-code", EmitDefaultValue = false)]
            public string ProductCode { get; set; }
            /// <summary>
            /// Gets or Sets Term
            /// </summary>
            [DataMember(Name="term", EmitDefaultValue = false)]
            public string Term { get; set; }
            /// <summary>
            /// Gets or Sets CustomerNumber
            /// </summary>
            [DataMember(Name="customer-number", EmitDefaultValue = false)]
            public string CustomerNumber { get; set; }
        }
}
