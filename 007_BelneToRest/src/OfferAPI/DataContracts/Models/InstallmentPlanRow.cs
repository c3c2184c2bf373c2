using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.OfferAPI.DataContracts.Models
{
    /// <summary>
    /// One row of the schedule. Ordinal is nullable, so row order may rest on list order. Any sum
    /// across these amounts is left to whoever produced the row. Null members are omitted, which
    /// keeps "zero" distinct from "not applicable".
    /// </summary>
    [DataContract(Name="installment-plan-row", Namespace="offer")]
    [XmlRootAttribute(Namespace="http://belneto.rs/offer")]
    [Serializable]
    public class InstallmentPlanRow
    {
        /// <summary>
        /// Gets or Sets Ordinal
        /// </summary>
        [DataMember(Name="ordinal", EmitDefaultValue=false)]
        public int? Ordinal { get; set; }
    
        /// <summary>
        /// Gets or Sets Date
        /// </summary>
        [DataMember(Name="date", EmitDefaultValue=false)]
        public DateTime? Date { get; set; }
    
        /// <summary>
        /// Gets or Sets ActivityKind
        /// </summary>
        [DataMember(Name="activity-kind", EmitDefaultValue=false)]
        public string ActivityKind { get; set; }
    
        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name="description", EmitDefaultValue=false)]
        public string Description { get; set; }
    
        /// <summary>
        /// Gets or Sets Disbursement
        /// </summary>
        [DataMember(Name="disbursement", EmitDefaultValue=false)]
        public decimal? Disbursement { get; set; }
    
        /// <summary>
        /// Gets or Sets StartingBalance
        /// </summary>
        [DataMember(Name="starting-balance", EmitDefaultValue=false)]
        public decimal? StartingBalance { get; set; }
    
        /// <summary>
        /// Gets or Sets PrincipalRepayment
        /// </summary>
        [DataMember(Name="principal-repayment", EmitDefaultValue=false)]
        public decimal? PrincipalRepayment { get; set; }
    
        /// <summary>
        /// Gets or Sets InterestRepayment
        /// </summary>
        [DataMember(Name="interest-repayment", EmitDefaultValue=false)]
        public decimal? InterestRepayment { get; set; }
    
        /// <summary>
        /// Gets or Sets Annuity
        /// </summary>
        [DataMember(Name="annuity", EmitDefaultValue=false)]
        public decimal? Annuity { get; set; }
    
        /// <summary>
        /// Gets or Sets OutstandingBalance
        /// </summary>
        [DataMember(Name="outstanding-balance", EmitDefaultValue=false)]
        public decimal? OutstandingBalance { get; set; }
    
        /// <summary>
        /// Gets or Sets Fee
        /// </summary>
        [DataMember(Name="fee", EmitDefaultValue=false)]
        public decimal? Fee { get; set; }
    
        /// <summary>
        /// Gets or Sets OtherExpenses
        /// </summary>
        [DataMember(Name="other-expenses", EmitDefaultValue=false)]
        public decimal? OtherExpenses { get; set; }
    
        /// <summary>
        /// Gets or Sets CashCollateral
        /// </summary>
        [DataMember(Name="cash-collateral", EmitDefaultValue=false)]
        public decimal? CashCollateral { get; set; }
    
        /// <summary>
        /// Gets or Sets DeferredPayment
        /// </summary>
        [DataMember(Name="deferred-payment", EmitDefaultValue=false)]
        public decimal? DeferredPayment { get; set; }
    
        /// <summary>
        /// Gets or Sets DeferredPaymentInstallment
        /// </summary>
        [DataMember(Name="deferred-payment-installment", EmitDefaultValue=false)]
        public decimal? DeferredPaymentInstallment { get; set; }
    
        /// <summary>
        /// Gets or Sets NetCashFlow
        /// </summary>
        [DataMember(Name="net-cash-flow", EmitDefaultValue=false)]
        public decimal? NetCashFlow { get; set; }
    
        /// <summary>
        /// Gets or Sets DiscountedNetCashFlow
        /// </summary>
        [DataMember(Name="discounted-net-cash-flow", EmitDefaultValue=false)]
        public decimal? DiscountedNetCashFlow { get; set; }
    
        /// <summary>
        /// Gets or Sets DiscountedDisbursement
        /// </summary>
        [DataMember(Name="discounted-disbursement", EmitDefaultValue=false)]
        public decimal? DiscountedDisbursement { get; set; }
    
        /// <summary>
        /// Gets or Sets DiscountedCashCollateralFlow
        /// </summary>
        [DataMember(Name="discounted-cash-collateral-flow", EmitDefaultValue=false)]
        public decimal? DiscountedCashCollateralFlow { get; set; }
    }
}
