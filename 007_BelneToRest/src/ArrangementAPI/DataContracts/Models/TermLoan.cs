/*
 * A term loan arrangement that extends AccountArrangement with a term and grace period as strings,
 * a maturity date, the initial amount, the number of installments and the annuity amount.
 */
using BelneTo.Rest.Common.Attributes;
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BelneTo.Rest.ArrangementAPI.DataContracts.Models {
    [XmlRoot(Namespace = "http://bank-services.example/arrangement")]
    [DataContract(Namespace = "arrangement", Name = "term-loan")]
    public class TermLoan : AccountArrangement {
        [DataMember(Name = "term", EmitDefaultValue = false)]
        public string Term { get; set; }

        [DataMember(Name = "grace", EmitDefaultValue = false)]
        public string Grace { get; set; }

        [DataMember(Name = "maturity-date", EmitDefaultValue = false)]
        public DateTime? MaturityDate { get; set; }

        [DataMember(Name = "initial-amount", EmitDefaultValue = false)]
        public decimal? InitialAmount { get; set; }

        /// <summary>
        /// TotalInstallments is a nullable int and the money amounts are nullable decimals. All
        /// added members drop out of output when null.
        /// </summary>
        [DataMember(Name = "total-installments", EmitDefaultValue = false)]
        public int? TotalInstallments { get; set; }

        [DataMember(Name = "annuity", EmitDefaultValue = false)]
        public decimal? Annuity { get; set; }
    }
}
