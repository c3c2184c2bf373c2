using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
    /// <summary>
    /// Deposit application that extends Application, so it can travel wherever an Application is
    /// expected, as in Draft. The wire name "parrent-arrangement-number" is kept with its spelling;
    /// correcting it would break peers that already use this name.
    /// </summary>
    [DataContract(Name="deposit-opening", Namespace="offer")]
    [XmlRootAttribute(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class DepositOpening : Application
    {
        /// <summary>
        /// Gets or Sets PrimaryCurrency
        /// </summary>
        [DataMember(Name="primary-currency", EmitDefaultValue=false)]
        public string PrimaryCurrency { get; set; }
    
        /// <summary>
        /// Gets or Sets InitialAmount
        /// </summary>
        [DataMember(Name="initial-amount", EmitDefaultValue=false)]
        public Currency InitialAmount { get; set; }
    
        /// <summary>
        /// Gets or Sets ParrentArrangementNumber
        /// </summary>
        [DataMember(Name="parrent-arrangement-number", EmitDefaultValue=false)]
        public string ParrentArrangementNumber { get; set; }
    
        /// <summary>
        /// Gets or Sets TransferAccountNumber
        /// </summary>
        [DataMember(Name="transfer-account-number")]
        public string TransferAccountNumber { get; set; }
    
        /// <summary>
        /// Gets or Sets InterestAccountNumber
        /// </summary>
        [DataMember(Name="interest-account-number")]
        public string InterestAccountNumber { get; set; }
    
        /// <summary>
        /// Gets or Sets InterestAccrualPeriod
        /// </summary>
        [DataMember(Name="interest-accrual-period")]
        public string InterestAccrualPeriod { get; set; }
    
        /// <summary>
        /// Gets or Sets RolloverOption
        /// </summary>
        [DataMember(Name="rollover-options")]
        public string RolloverOption { get; set; }
    
        /// <summary>
        /// Gets or Sets CapitalizationOptions
        /// </summary>
        [DataMember(Name="capitalization-options")]
        public string CapitalizationOptions { get; set; }
    }
}
