using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
        /// <summary>
        /// Loan application built on Application. The base members are serialized along with these.
        /// Nullable flags such as IsRefinancing and CreditBureauConsent leave out a null value,
        /// while an explicit false is still written because bool? false is not the default. A
        /// consent that is absent is therefore distinguishable from one that was refused. The lists
        /// are left out when null but an empty list is still written. RequestedActivationDate is a
        /// nullable DateTime, so it is left out when null.
        /// </summary>
        [Serializable]
        [DataContract(Name = "loan-origination", Namespace = "offer")]
        [XmlRoot(Namespace = "http://vendor.example/offer")]
        public class LoanOrigination : Application {
            /// <summary>
            /// Gets or Sets AcceptedAmount
            /// </summary>
            [DataMember(Name="accepted-amount", EmitDefaultValue = false)]
            public Currency AcceptedAmount { get; set; }

            /// <summary>
            /// Gets or Sets IndexationCurrency
            /// </summary>
            [DataMember(Name="indexation-currency", EmitDefaultValue = false)]
            public string IndexationCurrency { get; set; }
            /// <summary>
            /// Gets or Sets RequestedAmount
            /// </summary>
            [DataMember(Name="requested-amount", EmitDefaultValue = false)]
            public Currency RequestedAmount { get; set; }

            /// <summary>
            /// Gets or Sets DownpaymentAmount
            /// </summary>
            [DataMember(Name="downpayment-amount", EmitDefaultValue = false)]
            public Currency DownpaymentAmount { get; set; }

            /// <summary>
            /// Gets or Sets InvoiceAmount
            /// </summary>
            [DataMember(Name="invoice-amount", EmitDefaultValue = false)]
            public Currency InvoiceAmount { get; set; }

            /// <summary>
            /// Gets or Sets Term
            /// </summary>
            [DataMember(Name="term", EmitDefaultValue = false)]
            public string Term { get; set; }

            /// <summary>
            /// Gets or Sets RequestedActivationDate
            /// </summary>
            [DataMember(Name="requested-activation-date", EmitDefaultValue = false)]
            public DateTime? RequestedActivationDate { get; set; }
            /// <summary>
            /// Gets or Sets RepaymentAccount
            /// </summary>
            [DataMember(Name="repayment-account", EmitDefaultValue = false)]
            public string RepaymentAccount { get; set; }

            /// <summary>
            /// Gets or Sets LoanPurposes
            /// </summary>
            [DataMember(Name="loan-purposes", EmitDefaultValue = false)]
            public List<LoanPurpose> LoanPurposes { get; set; }

            /// <summary>
            /// Gets or Sets LendingTerms
            /// </summary>
            [DataMember(Name="lending-terms", EmitDefaultValue = false)]
            public LendingTerms LendingTerms { get; set; }

            /// <summary>
            /// Gets or Sets InstallmentPlan
            /// </summary>
            [DataMember(Name="installment-plan", EmitDefaultValue = false)]
            public InstallmentPlan InstallmentPlan { get; set; }

            /// <summary>
            /// Gets or Sets IsRefinancing
            /// </summary>
            [DataMember(Name="is-refinancing", EmitDefaultValue = false)]
            public bool? IsRefinancing { get; set; }
            /// <summary>
            /// Gets or Sets CreditBureauConsent
            /// </summary>
            [DataMember(Name="credit-bureau-consent", EmitDefaultValue = false)]
            public bool? CreditBureauConsent { get; set; }

            /// <summary>
            /// Gets or Sets Applicant
            /// </summary>
            [DataMember(Name="applicant", EmitDefaultValue = false)]
            public ApplicantInfo Applicant { get; set; }

            /// <summary>
            /// Gets or Sets Attachments
            /// </summary>
            [DataMember(Name="attachments", EmitDefaultValue = false)]
            public List<Attachment> Attachments { get; set; }
        }
}
