/*
 * Holds a page of rate records. It extends PagedList and adds the rates list, which is left out of
 * output when null.
 */
using BelneTo.Rest.Common.DataContracts;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BelneTo.Rest.ExchangeAPI.DataContracts.Models
{
    [DataContract(Name = "rate-list", Namespace = "exchange")]
    [XmlRoot(Namespace = "http://vendor.example/exchange")]
    public class RateList : PagedList
    {
        [DataMember(Name = "rates", EmitDefaultValue = false)]
        public List<RateRecord> Rates { get; set; }
    }
}
