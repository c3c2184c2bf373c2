using System;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Schema;
using Newtonsoft.Json.Converters;
using System.Xml.Serialization;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
    /// <summary>
    /// Acceptance command contains information required for acceptance.
    /// </summary>
    [DataContract(Name = "accept-deposit-offer-command", Namespace="offer")]
    [XmlRoot(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class AcceptDepositOfferCommand  
    {
        /// <summary>
        /// When Account Holder prefers different amount of initial deposit than initially offered by the Bank, the amount can be modified for this element. Optional, but should have valid value if supplied.
        /// When accepting over API or printing application signing document amount from offer is used regardless the value in this field.
        /// </summary>
        [DataMember(Name="accepted-amount", EmitDefaultValue=false)]
        public Currency AcceptedAmount { get; set; }
    
        /// <summary>
        /// Type of savings account application.
        /// Supports savings products with multiple deposit openings.
        /// </summary>
        [DataMember(Name="deposit-opening-kind", EmitDefaultValue=false)]
        public string DepositOpeningKind { get; set; }
    }
}
