using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ExchangeAPI.DataContracts.Models
{
    /// <summary>
    /// Represents order validation request.
    /// </summary>
    [DataContract(Name = "validate-order-request", Namespace = "exchange")]
    [XmlRoot(Namespace = "http://bankapi.example/exchange")]
    public class ValidateOrderRequest : InitiateOrderCommand
    {
    }
}
