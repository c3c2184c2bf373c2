using System;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;
using System.Xml.Serialization;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
    /// <summary>
    /// Opening of a demand deposit.
    /// </summary>
    [DataContract(Name = "demand-deposit-opening", Namespace="offer")]
    [XmlRoot(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class DemandDepositOpening : DepositOpening 
    {
        /// <summary>
        /// Amount of the standing order.
        /// </summary>
        [DataMember(Name="standing-order-amount")]
        public Currency StandingOrderAmount { get; set; }

        /// <summary>
        /// Number of debited account.
        /// </summary>
        [DataMember(Name="standing-order-debited-account")]
        public string StandingOrderDebitedAccount { get; set; }

        /// <summary>
        /// Day of month in which debit is executed.
        /// </summary>
        [DataMember(Name="standing-order-day-of-the-month")]
        public int? StandingOrderDayOfTheMonth { get; set; }
    }
}
