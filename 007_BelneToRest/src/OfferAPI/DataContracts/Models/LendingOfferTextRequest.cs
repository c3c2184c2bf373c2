using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
    /// <summary>
    /// Request for the loan offer texts. It mirrors InstallmentPlanRequest but has no
    /// FundsAvailabilityDate. Null members are omitted.
    /// </summary>
    [DataContract(Name="lending-offer-text-request", Namespace="offer")]
    [XmlRootAttribute(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class LendingOfferTextRequest
    {
        /// <summary>
        /// Gets or Sets BorrowedAmount
        /// </summary>
        [DataMember(Name="borrowed-amount", EmitDefaultValue=false)]
        public Currency BorrowedAmount { get; set; }
    
        /// <summary>
        /// Gets or Sets Term
        /// </summary>
        [DataMember(Name="term", EmitDefaultValue=false)]
        public string Term { get; set; }
    
        /// <summary>
        /// Gets or Sets ProductCode
        /// </summary>
        [DataMember(Name="product-code", EmitDefaultValue=false)]
        public string ProductCode { get; set; }
    
        /// <summary>
        /// Gets or Sets CustomerNumber
        /// </summary>
        [DataMember(Name="customer-number", EmitDefaultValue=false)]
        public string CustomerNumber { get; set; }
    }
}
