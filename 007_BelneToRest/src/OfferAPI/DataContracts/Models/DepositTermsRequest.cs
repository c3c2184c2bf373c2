using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
    /// <summary>
    /// Input for calculating deposit terms. Term is free text and is passed through without any
    /// parsing in this code. Null members are left out of the output.
    /// </summary>
    [DataContract(Name="deposit-terms-request", Namespace="offer")]
    [XmlRootAttribute(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class DepositTermsRequest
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
