using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ExchangeAPI.DataContracts.Models
{
    /// <summary>
    /// Standing Order List.
    /// </summary>
    [DataContract(Name = "standing-order-list", Namespace = "exchange")]
    [XmlRoot(Namespace = "http://bankapi.example/exchange")]
    public class StandingOrderList : Common.DataContracts.PagedList
    {
        /// <summary>
        /// List of standing orders.
        /// </summary>
        [DataMember(Name = "items", EmitDefaultValue = false)]
        public List<StandingOrder> Items { get; set; }
    }
}
