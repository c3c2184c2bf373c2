using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ProductAPI.DataContracts.Models
{
    /// <summary>
    /// Overdraft facility product.
    /// </summary>
    [Serializable]
    [DataContract(Name = "overdraft-facility-product", Namespace = "product")]
    [XmlRoot(Namespace = "http://belneto.rs/product")]    
    public class OverdraftFacilityProduct : Product
    {
        /// <summary>
        /// Product declares no constructor, so this explicit base call does the same as the
        /// implicit one in the other product types.
        /// </summary>
        public OverdraftFacilityProduct()
            : base()
        {
            // This must equal the data contract name above, because Kind is the discriminator
            // member and is always emitted.
            this.Kind = "overdraft-facility-product";
        }

        /// <summary>
        /// Minimum allowed repayment amount.
        /// </summary>
        [DataMember(Name = "minimal-repayment-amount", EmitDefaultValue = false)]
        public Currency MinimalRepaymentAmount { get; set; }

        ///<summary>
        /// Minimum allowed repayment percentage (amount percentage of total
        /// overdraft amount).
        /// </summary>
        [DataMember(Name = "minimal-repayment-percentage", EmitDefaultValue = false)]
        public decimal? MinimalRepaymentPercentage { get; set; }
    }
}
