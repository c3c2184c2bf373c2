using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ProductAPI.DataContracts.Models
{
    /// <summary>
    /// Price variation based on interest rate.
    /// </summary>
    [Serializable]
    [DataContract(Name = "interest-rate-variation", Namespace = "product")]
    [XmlRoot(Namespace = "http://belneto.rs/product")]
    public class InterestRateVariation : PriceVariation
    {        
    }
}
