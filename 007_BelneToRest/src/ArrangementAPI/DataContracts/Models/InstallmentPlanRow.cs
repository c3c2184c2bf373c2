/*
 * Describes one row of an installment plan: its ordinal and date, the kind of activity, and the
 * amounts involved. The amounts run from disbursement and balances through principal, interest,
 * fees and collateral to net and discounted cash flows. Every member is nullable with
 * EmitDefaultValue = false, so only null values are dropped; a zero amount is still written and
 * can be told apart from a missing one.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.Models
{
    [DataContract(Name = "installment-plan-row", Namespace = "arrangement")]
    [XmlRoot(Namespace = "http://vendor.example/arrangement")]
    public class InstallmentPlanRow
    {
        /// <summary>
        /// Ordinal is nullable as well, so a row without one has no ordinal element instead of a 0.
        /// </summary>
        [DataMember(Name = "ordinal", EmitDefaultValue = false)]
        public int? Ordinal { get; set; }

        [DataMember(Name = "date", EmitDefaultValue = false)]
        public DateTime? Date { get; set; }

        /// <summary>
        /// ActivityKind is free text, and this type places no limit on its values.
        /// </summary>
        [DataMember(Name = "activity-kind", EmitDefaultValue = false)]
        public string ActivityKind { get; set; }

        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }

        /// <summary>
        /// The amounts are plain decimals, and the row itself carries no currency for them.
        /// </summary>
        [DataMember(Name = "disbursement", EmitDefaultValue = false)]
        public decimal? Disbursement { get; set; }

        [DataMember(Name = "starting-balance", EmitDefaultValue = false)]
        public decimal? StartingBalance { get; set; }

        [DataMember(Name = "principal-repayment", EmitDefaultValue = false)]
        public decimal? PrincipalRepayment { get; set; }

        [DataMember(Name = "interest-repayment", EmitDefaultValue = false)]
        public decimal? InterestRepayment { get; set; }

        [DataMember(Name = "annuity", EmitDefaultValue = false)]
        public decimal? Annuity { get; set; }

        /// <summary>
        /// No member is computed here. OutstandingBalance, Annuity and the cash flows below are all
        /// stored exactly as they are set.
        /// </summary>
        [DataMember(Name = "outstanding-balance", EmitDefaultValue = false)]
        public decimal? OutstandingBalance { get; set; }

        [DataMember(Name = "fee", EmitDefaultValue = false)]
        public decimal? Fee { get; set; }

        [DataMember(Name = "other-expenses", EmitDefaultValue = false)]
        public decimal? OtherExpenses { get; set; }

        [DataMember(Name = "cash-collateral", EmitDefaultValue = false)]
        public decimal? CashCollateral { get; set; }

        [DataMember(Name = "deferred-payment", EmitDefaultValue = false)]
        public decimal? DeferredPayment { get; set; }

        [DataMember(Name = "deferred-payment-installment", EmitDefaultValue = false)]
        public decimal? DeferredPaymentInstallment { get; set; }

        [DataMember(Name = "net-cash-flow", EmitDefaultValue = false)]
        public decimal? NetCashFlow { get; set; }

        [DataMember(Name = "discounted-net-cash-flow", EmitDefaultValue = false)]
        public decimal? DiscountedNetCashFlow { get; set; }

        [DataMember(Name = "discounted-disbursement", EmitDefaultValue = false)]
        public decimal? DiscountedDisbursement { get; set; }

        [DataMember(Name = "discounted-cash-collateral-flow", EmitDefaultValue = false)]
        public decimal? DiscountedCashCollateralFlow { get; set; }
    }
}
