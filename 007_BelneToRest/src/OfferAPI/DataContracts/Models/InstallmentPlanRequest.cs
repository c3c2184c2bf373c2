using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
    /// <summary>
    /// FundsAvailabilityDate is nullable and omitted when null.
    /// </summary>
    [DataContract(Name="installment-plan-request", Namespace="offer")]
    [XmlRootAttribute(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class InstallmentPlanRequest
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
    
        /// <summary>
        /// Gets or Sets FundsAvailabilityDate
        /// </summary>
        [DataMember(Name="funds-availability-date", EmitDefaultValue=false)]
        public DateTime? FundsAvailabilityDate { get; set; }
    }
}
