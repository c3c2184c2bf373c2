/*
 * Holds a page of exchange orders. It extends PagedList, whose members DataContractSerializer
 * writes before orders, and a null orders list is omitted.
 */
using BelneTo.Rest.Common.DataContracts;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BelneTo.Rest.ExchangeAPI.DataContracts.Models
{
    [DataContract(Name = "exchange-order-list", Namespace = "exchange")]
    [XmlRoot(Namespace = "http://vendor.example/exchange")]
    public class ExchangeOrderList : PagedList
    {
        [DataMember(Name = "orders", EmitDefaultValue = false)]
        public List<ExchangeOrder> Orders { get; set; }
    }
}
