using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
    /// <summary>
    /// Command that starts a loan application. The three Currency amounts are independent, and no
    /// relation between requested, down payment and invoice amount is enforced here. Lists that are
    /// null are omitted, while empty lists are still written.
    /// </summary>
    [DataContract(Name="initiate-loan-origination-command", Namespace="offer")]
    [XmlRootAttribute(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class InitiateLoanOriginationCommand
    {
        /// <summary>
        /// Gets or Sets LoanOriginationKind
        /// </summary>
        [DataMember(Name="loan-origination-kind", EmitDefaultValue=false)]
        public string LoanOriginationKind { get; set; }
    
        /// <summary>
        /// Gets or Sets RequestedAmount
        /// </summary>
        [DataMember(Name="requested-amount", EmitDefaultValue=false)]
        public Currency RequestedAmount { get; set; }
    
        /// <summary>
        /// Gets or Sets DownpaymentAmount
        /// </summary>
        [DataMember(Name="downpayment-amount", EmitDefaultValue=false)]
        public Currency DownpaymentAmount { get; set; }
    
        /// <summary>
        /// Gets or Sets InvoiceAmount
        /// </summary>
        [DataMember(Name="invoice-amount", EmitDefaultValue=false)]
        public Currency InvoiceAmount { get; set; }
    
        /// <summary>
        /// Gets or Sets ProductCode
        /// </summary>
        [DataMember(Name="product-code", EmitDefaultValue=false)]
        public string ProductCode { get; set; }
    
        /// <summary>
        /// Gets or Sets Term
        /// </summary>
        [DataMember(Name="term", EmitDefaultValue=false)]
        public string Term { get; set; }
    
        /// <summary>
        /// Gets or Sets RequestedActivationDate
        /// </summary>
        [DataMember(Name="requested-activation-date", EmitDefaultValue=false)]
        public DateTime? RequestedActivationDate { get; set; }
    
        /// <summary>
        /// Gets or Sets RepaymentAccount
        /// </summary>
        [DataMember(Name="repayment-account", EmitDefaultValue=false)]
        public string RepaymentAccount { get; set; }
    
        /// <summary>
        /// Gets or Sets LoanPurposes
        /// </summary>
        [DataMember(Name="loan-purposes", EmitDefaultValue=false)]
        public List<LoanPurpose> LoanPurposes { get; set; }
    
        /// <summary>
        /// Gets or Sets LendingTerms
        /// </summary>
        [DataMember(Name="lending-terms", EmitDefaultValue=false)]
        public LendingTerms LendingTerms { get; set; }
    
        /// <summary>
        /// Gets or Sets InstallmentPlan
        /// </summary>
        [DataMember(Name="installment-plan", EmitDefaultValue=false)]
        public InstallmentPlan InstallmentPlan { get; set; }
    
        /// <summary>
        /// Gets or Sets IsRefinancing
        /// </summary>
        [DataMember(Name="is-refinancing", EmitDefaultValue=false)]
        public bool? IsRefinancing { get; set; }
    
        /// <summary>
        /// Gets or Sets SigningOption
        /// </summary>
        [DataMember(Name="signing-option", EmitDefaultValue=false)]
        public string SigningOption { get; set; }
    
        /// <summary>
        /// Gets or Sets CreditBureauConsent
        /// </summary>
        [DataMember(Name="credit-bureau-consent", EmitDefaultValue=false)]
        public bool? CreditBureauConsent { get; set; }
    
        /// <summary>
        /// Gets or Sets Applicant
        /// </summary>
        [DataMember(Name="applicant", EmitDefaultValue=false)]
        public ApplicantInfo Applicant { get; set; }
    
        /// <summary>
        /// Gets or Sets ParentApplicationNumber
        /// </summary>
        [DataMember(Name="parent-application-number", EmitDefaultValue=false)]
        public string ParentApplicationNumber { get; set; }
    
        /// <summary>
        /// Gets or Sets Attachments
        /// </summary>
        [DataMember(Name="attachments", EmitDefaultValue=false)]
        public List<Attachment> Attachments { get; set; }
    }
}
