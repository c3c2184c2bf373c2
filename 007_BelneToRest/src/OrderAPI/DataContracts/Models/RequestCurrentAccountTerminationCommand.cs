using System;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    /// <summary>
    /// Termination request for a current account.
    /// </summary>
    [DataContract(Name = "request-current-account-termination-command", Namespace="order")]
    [Serializable]
    public class RequestCurrentAccountTerminationCommand  
    {
        /// <summary>
        /// Account number
        /// </summary>
        [DataMember(Name="account-number", EmitDefaultValue=false)]
        public string AccountNumber { get; set; }
    
        /// <summary>
        /// Domestic currency account for withdrawal of funds in domestic currency
        /// </summary>
        [DataMember(Name="domestic-currency-settlement-account-number", EmitDefaultValue=false)]
        public string DomesticCurrencySettlementAccountNumber { get; set; }
    
        /// <summary>
        /// Foreign currency account for withdrawal of foreign currency funds
        /// </summary>
        [DataMember(Name="foreign-currency-settlement-account-number", EmitDefaultValue=false)]
        public string ForeignCurrencySettlementAccountNumber { get; set; }
    
        /// <summary>
        /// Null means no choice was sent; with EmitDefaultValue false the member is then left out
        /// of the payload, unlike CashPayout, which is always written. Nothing shown reads this
        /// flag together with the foreign currency settlement account, so how the two combine is
        /// decided by the service. Only a true or false value reaches the wire, and a false is
        /// still emitted because the nullable holds a value rather than its default.
        /// </summary>
        [DataMember(Name="convert-to-domestic-currency", EmitDefaultValue=false)]
        public bool? ConvertToDomesticCurrency { get; set; }
    
        /// <summary>
        /// Disbursement(if needed) of funds to cash on the account which is being closed. Closing a commercial account should be done via online order and domestic funds should be paid out in cash.
        /// </summary>
        [DataMember(Name="cash-payout", EmitDefaultValue=true)]
        public bool CashPayout { get; set; }
    
        /// <summary>
        /// Reason for terminating a current account.
        /// </summary>
        [DataMember(Name="termination-reason", EmitDefaultValue=false)]
        public string TerminationReason { get; set; }
    
        /// <summary>
        /// SWIFT code
        /// </summary>
        [DataMember(Name="swift-code", EmitDefaultValue=false)]
        public string SwiftCode { get; set; }
    
    }
}
