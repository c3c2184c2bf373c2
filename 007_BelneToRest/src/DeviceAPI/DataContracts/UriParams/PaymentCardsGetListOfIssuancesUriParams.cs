using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BelneTo.Rest.DeviceAPI.DataContracts.UriParams
{
    /// <summary>
    /// Payment cards URI param contract
    /// </summary>
    [Serializable]
    [DataContract(Name = "payment-cards-get-list-of-issuances-uri-params", Namespace = "device")]
    public class PaymentCardsGetListOfIssuancesUriParams
    {
        /// <summary>
        /// Customer number
        /// </summary>
        [DataMember(Name = "customer-number", EmitDefaultValue = false)]
        public string CustomerNumber { get; set; }

        /// <summary>
        /// Card issuance statuses
        /// </summary>
        [DataMember(Name = "card-issuance-statuses", EmitDefaultValue = false)]
        public List<string> CardIssuanceStatuses { get; set; }
    }
}
