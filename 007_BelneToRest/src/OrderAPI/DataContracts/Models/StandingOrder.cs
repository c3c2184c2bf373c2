using System;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Schema;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    /// <summary>
    /// Standing order.
    /// </summary>
    [DataContract(Name = "standing-order", Namespace="order")]
    [Serializable]
    public class StandingOrder  
    {
        /// <summary>
        /// Arrangement number.
        /// </summary>
        [DataMember(Name="arrangement-number", EmitDefaultValue=false)]
        public string ArrangementNumber { get; set; }
    
        /// <summary>
        /// Optical arrangement designation
        /// </summary>
        [DataMember(Name="nickname", EmitDefaultValue=false)]
        public string Nickname { get; set; }
    
        /// <summary>
        /// Customer Number
        /// </summary>
        [DataMember(Name="customer-number", EmitDefaultValue=false)]
        public string CustomerNumber { get; set; }
    
        /// <summary>
        /// Name of the customer
        /// </summary>
        [DataMember(Name="customer-name", EmitDefaultValue=false)]
        public string CustomerName { get; set; }
    
        /// <summary>
        /// Credit transfer properties
        /// </summary>
        [DataMember(Name="transfer-details", EmitDefaultValue=false)]
        public CreditTransfer TransferDetails { get; set; }
    
        /// <summary>
        /// First transaction date when standing order orrangement is signed.
        /// If date is not supplied in request body first execution date will be calculated. Execution date sets after two working days from the day of signing event in order to have clear balance.For example: Payment of funds is to be submited on 20.01.2017. Payment to be made as it is supplied in request body. Else defaulted to 20.01.2017, the Request execution date is then determined as 24.01.2017.A payment of funds is to be submited on 19.01.2017 (Thursday). Payment date is earlier than execution date Thursday + 2 = Sunday. Since on Sunday bank does not work, Request execution date is set as Monday+1day, which is the 03rd day after the day of signing event.
        /// </summary>
        [DataMember(Name="first-payment-date", EmitDefaultValue=false)]
        public DateTime? FirstPaymentDate { get; set; }
    
        /// <summary>
        /// Payment period DD (Days) MM (Months) Example: Pay every 5 days, period would be 5 DD.
        /// </summary>
        [DataMember(Name="period", EmitDefaultValue=false)]
        public string Period { get; set; }
    
        /// <summary>
        /// Next payment date
        /// </summary>
        [DataMember(Name="next-payment-date", EmitDefaultValue=false)]
        public DateTime? NextPaymentDate { get; set; }
    
        /// <summary>
        /// Date when standing order commences.
        /// </summary>
        [DataMember(Name="start-date", EmitDefaultValue=false)]
        public DateTime StartDate { get; set; }
    
        /// <summary>
        /// Date when standing order expires.
        /// </summary>
        [DataMember(Name="end-date", EmitDefaultValue=false)]
        public DateTime EndDate { get; set; }
    
        /// <summary>
        /// Contract Lifecycle Status:
        /// * ineffective
        /// * effective
        /// * temporarily-closed
        /// * closed
        /// </summary>
        [DataMember(Name="lifecycle-status", EmitDefaultValue=false)]
        public string LifecycleStatus { get; set; }
    
    }
}
