/*
 * Holds a page of rate list headers. It extends PagedList and holds only ListInfo entries, without
 * the currency rates that ExchangeRateList carries.
 */
using BelneTo.Rest.Common.DataContracts;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BelneTo.Rest.ExchangeAPI.DataContracts.Models
{
    [DataContract(Name = "exchange-rate-lists", Namespace = "exchange")]
    [XmlRoot(Namespace = "http://vendor.example/exchange")]
    public class ExchangeRateLists : PagedList
    {
        [DataMember(Name = "lists", EmitDefaultValue = false)]
        public List<ListInfo> Lists { get; set; }
    }
}
