/*
 * Filters standing orders by a list of statuses; when the list is null it is left out entirely.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace BelneTo.Rest.ExchangeAPI.DataContracts.UriParams
{
    [DataContract(Name = "standing-orders-get-list-uri-params", Namespace = "exchange")]
    public class StandingOrdersGetListUriParams
    {
        [DataMember(Name = "statuses", EmitDefaultValue = false)]
        public List<string> Statuses { get; set; }
    }
}
