/*
 * Result of a deposit payout calculation: totals, principal amount and currency, the settlement
 * account and its currency, and the interest and tax figures split into accrued, adjusted and
 * to-reverse parts. All figures are nullable decimals, so a figure the result lacks is omitted
 * while an actual 0 is still written. No figure is computed here; the type only carries values set
 * by whoever fills it.
 */
using System;
using System.Runtime.Serialization;

namespace BelneTo.Rest.OrderAPI.DataContracts.Models
{
    [Serializable]
    [DataContract(Name = "deposit-payout-calculation", Namespace = "order")]
    public class DepositPayoutCalculation
    {
        [DataMember(Name = "total-amount", EmitDefaultValue = false)]
        public decimal? TotalAmount { get; set; }

        [DataMember(Name = "amount", EmitDefaultValue = false)]
        public decimal? Amount { get; set; }

        /// <summary>
        /// Currency is given twice, as CurrencyCode and Currency, two free strings with nothing
        /// here keeping them in agreement; the settlement pair below follows the same pattern.
        /// </summary>
        [DataMember(Name = "currency-code", EmitDefaultValue = false)]
        public string CurrencyCode { get; set; }

        [DataMember(Name = "currency", EmitDefaultValue = false)]
        public string Currency { get; set; }

        /// <summary>Account number on which you wish that total amount is paid on</summary>
        [DataMember(Name = "settlement-account", EmitDefaultValue = false)]
        public string SettlementAccount { get; set; }

        [DataMember(Name = "settlement-currency-code", EmitDefaultValue = false)]
        public string SettlementCurrencyCode { get; set; }

        [DataMember(Name = "settlement-currency", EmitDefaultValue = false)]
        public string SettlementCurrency { get; set; }

        /// <summary>
        /// Totals and their parts are independent members; nothing here ties TotalInterest to
        /// AccruedInterest, AdjustedInterest or InterestToReverse, and the same holds for the tax
        /// figures.
        /// </summary>
        [DataMember(Name = "total-interest", EmitDefaultValue = false)]
        public decimal? TotalInterest { get; set; }

        [DataMember(Name = "total-tax", EmitDefaultValue = false)]
        public decimal? TotalTax { get; set; }

        [DataMember(Name = "total-fee", EmitDefaultValue = false)]
        public decimal? TotalFee { get; set; }

        [DataMember(Name = "total-fee-currency", EmitDefaultValue = false)]
        public decimal? TotalFeeCurrency { get; set; }

        [DataMember(Name = "accrued-interest", EmitDefaultValue = false)]
        public decimal? AccruedInterest { get; set; }

        [DataMember(Name = "adjusted-interest", EmitDefaultValue = false)]
        public decimal? AdjustedInterest { get; set; }

        [DataMember(Name = "interest-to-reverse", EmitDefaultValue = false)]
        public decimal? InterestToReverse { get; set; }

        [DataMember(Name = "accrued-tax", EmitDefaultValue = false)]
        public decimal? AccruedTax { get; set; }

        [DataMember(Name = "adjusted-tax", EmitDefaultValue = false)]
        public decimal? AdjustedTax { get; set; }

        [DataMember(Name = "tax-to-reverse", EmitDefaultValue = false)]
        public decimal? TaxToReverse { get; set; }
    }
}
