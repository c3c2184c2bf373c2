using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ProductAPI.DataContracts.Models
{
    /// <summary>
    /// This data structure represents all avaliable product conditions currently in
    /// effect and scheduled in future at the moment of retrieving offer.
    /// </summary>
    [Serializable]
    [DataContract(Name = "product-conditions", Namespace = "product")]
    [XmlRoot(Namespace = "http://belneto.rs/product")]
    public class ProductConditions
    {
        /// <summary>
        /// Product fees.
        /// </summary>
        [DataMember(Name = "fees", EmitDefaultValue = false)]
        public List<FeeCondition> Fees { get; set; }

        /// <summary>
        /// Product interest rates.
        /// </summary>
        [DataMember(Name = "interest-rates", EmitDefaultValue = false)]
        public List<ArrangementAPI.DataContracts.Models.InterestRateCondition> InterestRates { get; set; }

        /// <summary>
        /// Other general conditions regarding given product.
        /// </summary>
        [DataMember(Name = "other", EmitDefaultValue = false)]
        public List<GeneralCondition> Other { get; set; }
    }
}
