using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
    /// <summary>
    /// Request for the deposit offer texts. It has the same members and wire names as
    /// DepositTermsRequest, so a change to one contract usually has to be repeated in the other to
    /// keep the two requests aligned.
    /// </summary>
    [DataContract(Name="deposit-offer-text-request", Namespace="offer")]
    [XmlRootAttribute(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class DepositOfferTextRequest
    {
        /// <summary>
        /// Gets or Sets DepositAmount
        /// </summary>
        [DataMember(Name="deposit-amount", EmitDefaultValue=false)]
        public Currency DepositAmount { get; set; }
    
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
