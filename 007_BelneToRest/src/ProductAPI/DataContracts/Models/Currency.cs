using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.ProductAPI.DataContracts.Models
{
    /// <summary>
    /// Class Currency
    /// </summary>    

    [System.Runtime.Serialization.DataContract(Name = "currency", Namespace = "product")]
    [System.Serializable()]
    [System.Xml.Serialization.XmlRoot(Namespace = "http://vendor.example/product")]
    public class Currency
    { 
        /// <summary>
        /// Gets or sets Amount
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "amount", EmitDefaultValue = true)]
        public decimal Amount { get; set; }

        /// <summary>
        /// Gets or sets Code
        /// </summary>
        [System.Runtime.Serialization.DataMember(Name = "code", EmitDefaultValue = false)]
        public string Code { get; set; }

    }
}
