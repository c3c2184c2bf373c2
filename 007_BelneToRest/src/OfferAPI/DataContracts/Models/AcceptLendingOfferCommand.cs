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
    [DataContract(Name = "accept-lending-offer-command", Namespace="offer")]
    [XmlRoot(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class AcceptLendingOfferCommand  
    {
        /// <summary>
        /// When Account Holder chooses lower credit amount rather than originally offered by the Bank, the amount can be modified for this element. Optional, but should have valid value if supplied.
        /// In case of printing application signing document previously set value will be used. 
        /// When accepting over API amount must be supplied from given list of possible amounts. Default value will not be used in that case.
        /// </summary>
        [DataMember(Name="accepted-amount", EmitDefaultValue=false)]
        public Currency AcceptedAmount { get; set; }
    
        /// <summary>
        /// For Cash Loan products, this property could be used to indirectly modify installment amount and consequently term of the loan (installments).
        /// Will represent specific type of Cash Loan application.
        /// </summary>
        [DataMember(Name="application-kind", EmitDefaultValue=false)]
        public string ApplicationKind { get; set; }
    }
}
