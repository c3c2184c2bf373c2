using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ProductAPI.DataContracts.Models
{
    /// <summary>
    /// The product that represents basic term loan.
    /// </summary>
    [Serializable]
    [DataContract(Name = "term-loan-product", Namespace = "product")]
    [XmlRoot(Namespace = "http://belneto.rs/product")]    
    public class TermLoanProduct : Product
    {
        /// <summary>
        /// DataContractSerializer does not run constructors, so on deserialization Kind comes only
        /// from the incoming kind member.
        /// </summary>
        public TermLoanProduct()
        {
            // This must stay equal to this type's data contract name. MaximalTerm and MinimalTerm
            // are free-form strings with no validation attributes.
            this.Kind = "term-loan-product";
        }

        /// <summary>
        /// The longest period that loan could be agreed for.
        /// </summary>
        [DataMember(Name = "maximal-term", EmitDefaultValue = false)]
        public string MaximalTerm { get; set; }

        /// <summary>
        /// The shortest period that loan could be agreed for.
        /// </summary>
        [DataMember(Name = "minimal-term", EmitDefaultValue = false)]
        public string MinimalTerm { get; set; }

        /// <summary>
        /// Minimal downpayment percentage.
        /// </summary>
        [DataMember(Name = "minimal-downpayment-percentage", EmitDefaultValue = false)]
        public decimal? MinimalDownpaymentPercentage { get; set; }

        /// <summary>
        /// Financing kind e.g. revolving, payday, ...
        /// </summary>
        [DataMember(Name = "financing-kind", EmitDefaultValue = false)]
        public string FinancingKind { get; set; }
    }
}
