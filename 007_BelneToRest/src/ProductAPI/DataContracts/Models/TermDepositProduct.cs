using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ProductAPI.DataContracts.Models
{
    /// <summary>
    /// Deposit product that is based upon term period.
    /// </summary>
    [Serializable]
    [DataContract(Name = "term-deposit-product", Namespace = "product")]
    [XmlRoot(Namespace = "http://belneto.rs/product")]    
    public class TermDepositProduct : Product
    {
        /// <summary>
        /// No base call is written here; Product's parameterless constructor runs implicitly.
        /// </summary>
        public TermDepositProduct()
        {
            // Kind is the discriminator and is always emitted, so it must equal this type's data
            // contract name.
            this.Kind = "term-deposit-product";
        }        

        /// <summary>
        /// The longest period of deposit that could be agreed upon.
        /// </summary>
        [DataMember(Name = "maximal-term", EmitDefaultValue = false)]
        public string MaximalTerm { get; set; }

        /// <summary>
        /// The shortest period of deposit that could be agreed upon.
        /// </summary>
        [DataMember(Name = "minimal-term", EmitDefaultValue = false)]
        public string MinimalTerm { get; set; }
    }
}
