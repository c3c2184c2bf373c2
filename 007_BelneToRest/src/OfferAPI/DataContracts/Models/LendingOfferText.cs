using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
    /// <summary>
    /// Display text for a loan offer. Sureties is typed as object, so its shape is not fixed by
    /// this contract and depends on the serializer.
    /// </summary>
    [DataContract(Name="lending-offer-text", Namespace="offer")]
    [XmlRootAttribute(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class LendingOfferText
    {
        /// <summary>
        /// Gets or Sets Common
        /// </summary>
        [DataMember(Name="common", EmitDefaultValue=false)]
        public CommonOfferText Common { get; set; }
    
        /// <summary>
        /// Gets or Sets BorrowedAmount
        /// </summary>
        [DataMember(Name="borrowed-amount", EmitDefaultValue=false)]
        public string BorrowedAmount { get; set; }
    
        /// <summary>
        /// Gets or Sets DepositAmount
        /// </summary>
        [DataMember(Name="deposit-amount", EmitDefaultValue=false)]
        public string DepositAmount { get; set; }
    
        /// <summary>
        /// Gets or Sets Repayments
        /// </summary>
        [DataMember(Name="repayments", EmitDefaultValue=false)]
        public string Repayments { get; set; }
    
        /// <summary>
        /// Gets or Sets Sureties
        /// </summary>
        [DataMember(Name="sureties", EmitDefaultValue=false)]
        public object Sureties { get; set; }
    
        /// <summary>
        /// Gets or Sets PenaltyInterestRate
        /// </summary>
        [DataMember(Name="penalty-interest-rate", EmitDefaultValue=false)]
        public string PenaltyInterestRate { get; set; }
    
        /// <summary>
        /// Gets or Sets ApprovalRequirements
        /// </summary>
        [DataMember(Name="approval-requirements", EmitDefaultValue=false)]
        public string ApprovalRequirements { get; set; }
    
        /// <summary>
        /// Gets or Sets CardFees
        /// </summary>
        [DataMember(Name="card-fees", EmitDefaultValue=false)]
        public string CardFees { get; set; }
    
        /// <summary>
        /// Gets or Sets EarlyRepaymentConditions
        /// </summary>
        [DataMember(Name="early-repayment-conditions", EmitDefaultValue=false)]
        public string EarlyRepaymentConditions { get; set; }
    
        /// <summary>
        /// Gets or Sets DelinquencyConsequences
        /// </summary>
        [DataMember(Name="delinquency-consequences", EmitDefaultValue=false)]
        public string DelinquencyConsequences { get; set; }
    
        /// <summary>
        /// Gets or Sets OverdraftRepaymentConditions
        /// </summary>
        [DataMember(Name="overdraft-repayment-conditions", EmitDefaultValue=false)]
        public string OverdraftRepaymentConditions { get; set; }
    }
}
