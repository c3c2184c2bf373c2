using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
    /// <summary>
    /// The contract name "term-deposit" differs from the class name; bind by the contract name.
    /// DepositOpeningKind carries the Discriminator attribute, so its value selects the concrete
    /// kind. Changing its values or wire name affects how payloads are routed.
    /// </summary>
    [DataContract(Name="term-deposit", Namespace="offer")]
    [XmlRootAttribute(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class InitiateDepositOpeningCommand
    {
        /// <summary>
        /// Gets or Sets DepositOpeningKind
        /// </summary>
        [BelneTo.Rest.Common.Attributes.Discriminator]
        [DataMember(Name="deposit-opening-kind", EmitDefaultValue=false)]
        public string DepositOpeningKind { get; set; }
    
        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="amount", EmitDefaultValue=false)]
        public Currency Amount { get; set; }
    
        /// <summary>
        /// Gets or Sets CustomerNumber
        /// </summary>
        [DataMember(Name="customer-number", EmitDefaultValue=false)]
        public string CustomerNumber { get; set; }
    
        /// <summary>
        /// Gets or Sets Term
        /// </summary>
        [DataMember(Name="term", EmitDefaultValue=false)]
        public string Term { get; set; }
    
        /// <summary>
        /// Gets or Sets PrimaryCurrency
        /// </summary>
        [DataMember(Name="primary-currency", EmitDefaultValue=false)]
        public string PrimaryCurrency { get; set; }
    
        /// <summary>
        /// Gets or Sets ProductCode
        /// </summary>
        [DataMember(Name="product-code", EmitDefaultValue=false)]
        public string ProductCode { get; set; }
    
        /// <summary>
        /// Gets or Sets SigningOption
        /// </summary>
        [DataMember(Name="signing-option", EmitDefaultValue=false)]
        public string SigningOption { get; set; }
    
        /// <summary>
        /// Gets or Sets RequestedAccountNumber
        /// </summary>
        [DataMember(Name="requested-account-number", EmitDefaultValue=false)]
        public string RequestedAccountNumber { get; set; }
    
        /// <summary>
        /// Gets or Sets Nickname
        /// </summary>
        [DataMember(Name="nickname", EmitDefaultValue=false)]
        public string Nickname { get; set; }
    
        /// <summary>
        /// Gets or Sets ParentArrangementNumber
        /// </summary>
        [DataMember(Name="parent-arrangement-number", EmitDefaultValue=false)]
        public string ParentArrangementNumber { get; set; }
    
        /// <summary>
        /// Gets or Sets RequestedActivationDate
        /// </summary>
        [DataMember(Name="requested-activation-date", EmitDefaultValue=false)]
        public DateTime? RequestedActivationDate { get; set; }
    
        /// <summary>
        /// Gets or Sets CampaignCode
        /// </summary>
        [DataMember(Name="campaign-code", EmitDefaultValue=false)]
        public string CampaignCode { get; set; }
    
        /// <summary>
        /// Gets or Sets ParentApplicationNumber
        /// </summary>
        [DataMember(Name="parent-application-number", EmitDefaultValue=false)]
        public string ParentApplicationNumber { get; set; }
    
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
